/*
 * Holds the state of one task so that several threads can read and write it: every field sits
 * behind a property that takes the same per-instance lock for each get and set. The completion
 * flag, finish time, counter and task id can be set only inside the assembly, while the item and
 * channel ranges and the cycle time can be set by anyone. DeepCopy copies one instance into
 * another property by property, so each value is locked on its own and the copy is a
 * field-by-field snapshot rather than one locked step.
 */
using System;

namespace CALNEDOR
{
    /// <summary>
    /// タスクデータ インタフェース
    /// </summary>
    public class CTaskData
    {
        /// <summary>
        /// Per-instance lock shared by every property getter and setter.
        /// </summary>
        private object m_Lock;
        private bool m_IsFinished;
        private DateTime m_FinishTime;
        private UInt64 m_Counter;
        private UInt16 m_TaskId;
        private int m_ItemNumTop;
        private int m_ItemNumLen;
        private int m_ChNumTop;
        private int m_ChNumLen;
        private int m_CycleTime;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CTaskData()
        {
            m_Lock = new object();
            m_IsFinished = false;
            // Finish time starts as the construction time rather than DateTime's default value.
            m_FinishTime = DateTime.Now;
            m_Counter = 0;
            // Task id starts at UInt16.MaxValue (65535) until code in the assembly assigns one.
            m_TaskId = UInt16.MaxValue;
            m_ItemNumTop = 0;
            m_ItemNumLen = 0;
            m_ChNumTop = 0;
            m_ChNumLen = 0;
            m_CycleTime = 0;
        }


        /// <summary>
        /// 処理完了状態プロパティ
        /// </summary>
        public bool IsFinished
        {
            get { lock (m_Lock) { return m_IsFinished; } }
            internal set { lock (m_Lock) { m_IsFinished = value; } }
        }

        /// <summary>
        /// 処理完了時刻プロパティ
        /// </summary>
        public DateTime FinishTime
        {
            // DateTime is a 64-bit value, so the lock keeps a reader from seeing a half-written
            // value in a 32-bit process.
            get { lock (m_Lock) { return m_FinishTime; } }
            internal set { lock (m_Lock) { m_FinishTime = value; } }
        }

        /// <summary>
        /// 処理回数カウンタ
        /// </summary>
        public ulong Counter
        {
            // The counter is 64 bits wide, so reads and writes go through the lock for the same
            // reason as FinishTime.
            get { lock (m_Lock) { return m_Counter; } }
            internal set { lock (m_Lock) { m_Counter = value; } }
        }

        /// <summary>
        /// タスクIDプロパティ
        /// </summary>
        public UInt16 TaskId
        {
            get { lock (m_Lock) { return m_TaskId; } }
            internal set { lock (m_Lock) { m_TaskId = value; } }
        }

        /// <summary>
        /// 項目数トッププロパティ
        /// </summary>
        public int ItemNumTop
        {
            get { lock (m_Lock) { return m_ItemNumTop; } }
            set { lock (m_Lock) { m_ItemNumTop = value; } }
        }

        /// <summary>
        /// 項目数長さプロパティ
        /// </summary>
        public int ItemNumLen
        {
            get { lock (m_Lock) { return m_ItemNumLen; } }
            set { lock (m_Lock) { m_ItemNumLen = value; } }
        }

        /// <summary>
        /// チャンネル数トッププロパティ
        /// </summary>
        public int ChNumTop
        {
            get { lock (m_Lock) { return m_ChNumTop; } }
            set { lock (m_Lock) { m_ChNumTop = value; } }
        }

        /// <summary>
        /// チャンネル数長さプロパティ
        /// </summary>
        public int ChNumLen
        {
            get { lock (m_Lock) { return m_ChNumLen; } }
            set { lock (m_Lock) { m_ChNumLen = value; } }
        }

        /// <summary>サイクルタイムプロパティ</summary>
        public int CycleTime
        {
            get { lock (m_Lock) { return m_CycleTime; } }
            set { lock (m_Lock) { m_CycleTime = value; } }
        }

        /// <summary>
        /// タスクデータのデータ順序をディープコピー
        /// </summary>
        public static void DeepCopy(CTaskData dst, CTaskData src)
        {
            // Both dst and src must be non-null; each line takes the lock of src for the read and
            // then the lock of dst for the write.
            dst.IsFinished = src.IsFinished;
            dst.FinishTime = src.FinishTime;
            dst.Counter = src.Counter;
            dst.TaskId = src.TaskId;
            dst.ItemNumTop = src.ItemNumTop;
            dst.ItemNumLen = src.ItemNumLen;
            dst.ChNumTop = src.ChNumTop;
            dst.ChNumLen = src.ChNumLen;
            dst.CycleTime = src.CycleTime;
        }
    }


}
