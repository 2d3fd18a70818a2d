/*
 * Splits the configured pens into communication read tasks and tracks when every task has finished
 * one read cycle. CreateTaskData sorts the pens by item and channel and merges runs of equal or
 * consecutive items into one task range. ComStart starts a looping read task through m_Logger.Vc
 * for each entry that has no task id yet. ComThreadEventHandle is called back per task, and once
 * every task has reported, it bumps ComCycleCounter and raises IsFinishedAll. ComStop puts every
 * entry back to the unassigned id, so the next ComStart rebuilds the ranges from the current pen
 * configuration.
 */
using System;
using N02NwsSetting;
using N01Report;
using P06Modbus1;
using P20VcFileIo1;
using P03VC1;

namespace CALNEDOR
{
    /// <summary>
    /// 通信状態クラス
    /// </summary>
    public class CLogCom
    {
        /// <summary>
        /// Name of the communication state file that Save writes into the configuration folder.
        /// </summary>
        public const string FILE_NAME = "P09ComState.xml";

        /// <summary>
        /// Sentinel TaskId for an entry with no running task: ComStart only starts entries holding
        /// it, and ComStop writes it back.
        /// </summary>
        const int TASKID_ERROR = 65535;     // 未割り当てのタスクID

        CLogger2 m_Logger;
        /// <summary>
        /// Guards only ComCycleCounter and IsFinishedAll, which the communication callback writes
        /// and other code reads.
        /// </summary>
        object m_Lock;

        /// <summary>
        /// One entry per item/channel range built by CreateTaskData; only the first m_ActTaskCount
        /// entries are used.
        /// </summary>
        CTaskData[] m_TaskData;
        int m_ActTaskCount;
        uint m_ComCycleCounter;
        bool m_IsFinishedAll;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logger"></param>
        public CLogCom(CLogger2 logger)
        {
            m_Logger = logger;
            m_Lock = new object();

            m_TaskData = null;
            m_ActTaskCount = 0;
            m_IsFinishedAll = false;
        }

        /// <summary>
        /// 通信サイクル数
        /// </summary>
        public uint ComCycleCounter
        {
            get
            {
                lock (m_Lock)
                {
                    return m_ComCycleCounter;
                }
            }
            private set
            {
                lock (m_Lock)
                {
                    m_ComCycleCounter = value;
                }
            }
        }

        /// <summary>
        /// 1通信サイクル分データ取得が終了したらtrue
        /// </summary>
        public bool IsFinishedAll
        {
            get
            {
                lock (m_Lock)
                {
                    return m_IsFinishedAll;
                }
            }
            // The setter is public, so code outside this class can clear the flag after it handles
            // a finished cycle.
            set
            {
                lock (m_Lock)
                {
                    m_IsFinishedAll = value;
                }
            }
        }

        /// <summary>
        /// 通信開始処理
        /// </summary>
        /// <returns></returns>
        public bool ComStart()
        {
            // タスクのセットアップ
            if (!IsAnyTaskRunning())
            {
                // The ranges are rebuilt only when no task holds an id, so pen changes made while
                // tasks run take effect only after ComStop.
                CreateTaskData();
            }

            // If the communication interface is not active, no task starts, yet the method still
            // returns true.
            if (m_Logger.Vc.IsActCom)
            {
                // Cleared before any task starts, so the first full cycle after a start sets the
                // counter to 1.
                ComCycleCounter = 0;
                IsFinishedAll = false;
                for (int tp = 0; tp < m_ActTaskCount; tp++)
                {
                    // 通信タスク開始
                    if (m_TaskData[tp].TaskId == TASKID_ERROR)
                    {
                        m_TaskData[tp].FinishTime = DateTime.Now;
                        m_TaskData[tp].Counter = 0;
                        CComTask task = new CComTask();
                        task.Level = 4;
                        task.ItemNumTop = m_TaskData[tp].ItemNumTop;
                        task.ItemNumLen = m_TaskData[tp].ItemNumLen;
                        task.ChNumTop = m_TaskData[tp].ChNumTop;
                        task.ChNumLen = m_TaskData[tp].ChNumLen;

                        // ログ周期
                        task.CycleTime = (uint)m_TaskData[tp].CycleTime;
                        task.IsWrite = false;
                        task.IsLoop = true;
                        task.ProcAttribMask = 0;
                        // The interface calls this handler with the task object; the handler
                        // matches it to an entry by TaskId.
                        task.EventHandle = ComThreadEventHandle;

                        // 統計を初期化
                        for (int ch = 0; ch < m_Logger.Cfg.PenCfg.PenCount; ch++)
                        {
                            m_Logger.LogData.Statistics[ch].Reset();
                        }
                        // The returned id replaces the sentinel and is what ComThreadEventHandle
                        // and ComStop use to identify this task.
                        m_TaskData[tp].TaskId = m_Logger.Vc.ComStart(task);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 実行中のタスクがあればtrue
        /// </summary>
        private bool IsAnyTaskRunning()
        {
            // Null before the first CreateTaskData, and it stays null if the pen count was zero
            // then.
            if (m_TaskData == null)
            {
                return false;
            }
            for (int tp = 0; tp < m_ActTaskCount; tp++)
            {
                if (m_TaskData[tp] != null && m_TaskData[tp].TaskId != TASKID_ERROR)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 通信データのセットアップ
        /// 通信ペン番号から、通信する範囲（ItemNumTop,ItemNumLen,ChNumTop,ChNumLen）と、通信周期（CycleTime）を作る。
        /// </summary>
        private void CreateTaskData()
        {
            // With zero pens, nothing changes: m_TaskData and m_ActTaskCount keep their previous
            // values.
            if (0 < m_Logger.Cfg.PenCfg.PenCount)
            {
                m_TaskData = null;

                // Sized to the pen count because every range holds at least one pen, so there can
                // never be more ranges than pens.
                CTaskData[] smallTaskData = new CTaskData[m_Logger.Cfg.PenCfg.PenCount];
                m_ActTaskCount = 0;

                // ペンをスキャンの順番に並べる
                CPenKey[] penKey = new CPenKey[m_Logger.Cfg.PenCfg.PenCount];
                for (int ch = 0; ch < m_Logger.Cfg.PenCfg.PenCount; ch++)
                {
                    penKey[ch] = new CPenKey(m_Logger.Cfg.PenCfg.Pen[ch].ItemNum, m_Logger.Cfg.PenCfg.Pen[ch].ChNum);
                }
                System.Collections.IComparer comparer = new CComp();
                // Sorts by item, then by channel (see CComp), so pens of neighbouring items end up
                // next to each other.
                Array.Sort(penKey, comparer);

                // topIndex marks the first pen of the open range; chMin and chMax widen over every
                // pen merged into it.
                int topIndex = 0;
                int chMin = penKey[topIndex].ChNum;
                int chMax = penKey[topIndex].ChNum;

                for (int i = 1; i < penKey.Length; i++)
                {
                    // Example with sorted pens (0,0),(0,2),(1,5),(3,1): the first three merge into
                    // items 0..1, channels 0..5, and (3,1) closes that range and opens a new one.
                    if (penKey[i - 1].ItemNum == penKey[i].ItemNum || penKey[i - 1].ItemNum + 1 == penKey[i].ItemNum)
                    {
                        // 同じアイテムか連続したアイテムは同じタスクにまとめる
                        if (penKey[i].ChNum < chMin)
                        {
                            chMin = penKey[i].ChNum;
                        }
                        if (chMax < penKey[i].ChNum)
                        {
                            chMax = penKey[i].ChNum;
                        }
                    }
                    else
                    {
                        smallTaskData[m_ActTaskCount] = new CTaskData();
                        smallTaskData[m_ActTaskCount].ItemNumTop = penKey[topIndex].ItemNum;
                        // The range covers items from the first to the last pen merged, e.g. 1 - 0
                        // + 1 = 2 items for items 0 and 1.
                        smallTaskData[m_ActTaskCount].ItemNumLen = penKey[i - 1].ItemNum - penKey[topIndex].ItemNum + 1;
                        smallTaskData[m_ActTaskCount].ChNumTop = chMin;
                        smallTaskData[m_ActTaskCount].ChNumLen = chMax - chMin + 1;
                        smallTaskData[m_ActTaskCount].CycleTime = 0;
                        ++m_ActTaskCount;

                        topIndex = i;
                        chMin = penKey[topIndex].ChNum;
                        chMax = penKey[topIndex].ChNum;
                    }
                }

                // Closes the range still open after the loop, e.g. item 3, length 1, channel 1,
                // length 1, giving m_ActTaskCount = 2 in the example.
                smallTaskData[m_ActTaskCount] = new CTaskData();
                smallTaskData[m_ActTaskCount].ItemNumTop = penKey[topIndex].ItemNum;
                smallTaskData[m_ActTaskCount].ItemNumLen = penKey[penKey.Length - 1].ItemNum - penKey[topIndex].ItemNum + 1;
                smallTaskData[m_ActTaskCount].ChNumTop = chMin;
                smallTaskData[m_ActTaskCount].ChNumLen = chMax - chMin + 1;
                smallTaskData[m_ActTaskCount].CycleTime = 0;
                ++m_ActTaskCount;

                // Copies into an array of exactly m_ActTaskCount entries, so the loops elsewhere
                // never meet unused slots.
                m_TaskData = new CTaskData[m_ActTaskCount];

                for (int i = 0; i < m_ActTaskCount; i++)
                {
                    m_TaskData[i] = new CTaskData();
                    CTaskData.DeepCopy(m_TaskData[i], smallTaskData[i]);
                }
            }
        }

        /// <summary>
        /// 通信停止処理
        /// </summary>
        public void ComStop()
        {
            if (m_Logger.Vc.IsActCom)
            {
                // 通信停止
                for (int tp = 0; tp < m_ActTaskCount; tp++)
                {
                    // Only entries with a real task id are stopped through the interface.
                    if (m_TaskData[tp].TaskId != TASKID_ERROR)
                    {
                        m_Logger.Vc.ComStop(m_TaskData[tp].TaskId);
                    }
                }
            }

            // タスクのキャンセル
            for (int tp = 0; tp < m_ActTaskCount; tp++)
            {
                // This runs even when the interface is inactive, so every entry ends up without an
                // id and the next ComStart rebuilds the ranges.
                if (m_TaskData[tp] != null)
                {
                    if (m_TaskData[tp].TaskId != TASKID_ERROR)
                    {
                        m_TaskData[tp].TaskId = TASKID_ERROR;
                    }
                    m_TaskData[tp].Counter = 0;
                }
            }
        }

        /// <summary>
        /// 通信イベント発生処理
        /// - 1サイクル分の通信が終わったタイミングを検出
        /// </summary>
        /// <param name="task"></param>
        private void ComThreadEventHandle(CComTask task)
        {
            bool allTaskFinished;

            // Marks the matching entry finished and counts its events; an unknown TaskId changes
            // no entry but still reaches the check below.
            for (int tp = 0; tp < m_ActTaskCount; tp++)
            {
                if (m_TaskData[tp].TaskId == task.TaskId)
                {
                    m_TaskData[tp].IsFinished = true;
                    m_TaskData[tp].FinishTime = DateTime.Now;
                    m_TaskData[tp].Counter++;
                    break;
                }
            }

            // Example with two tasks: A reports, so B is still false; then B reports, so all are
            // set, the flags clear, and the counter goes from 0 to 1. If A reports twice before B,
            // only A's Counter grows.
            allTaskFinished = true;
            for (int tp = 0; tp < m_ActTaskCount; tp++)
            {
                if (!m_TaskData[tp].IsFinished)
                {
                    allTaskFinished = false;
                    break;
                }
            }

            // Clearing the flags starts the next cycle, so every task must report again before the
            // counter moves. With zero tasks, every event counts as a full cycle.
            if (allTaskFinished)
            {
                for (int tp = 0; tp < m_ActTaskCount; tp++)
                {
                    m_TaskData[tp].IsFinished = false;
                }

                ComCycleCounter++;
                IsFinishedAll = true;
            }
        }

        /// <summary>
        /// 通信状態(通信IFから通信開始処理で呼ばれたメモリ上のデータ)を通信状態ファイルに書き出し。 
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Writes the interface's in-memory communication state to FILE_NAME in the
            // configuration folder.
            return m_Logger.Vc.Save(m_Logger.CfgFolderPath, FILE_NAME);
        }

        /// <summary>
        /// 通信IF用キー
        /// </summary>
        private class CPenKey
        {
            public int ItemNum; // アイテム
            public int ChNum;   // チャンネル

            public CPenKey(int itemNum, int chNum)
            {
                ItemNum = itemNum;
                ChNum = chNum;
            }
        }

        /// <summary>
        /// スキャンの順番に並べる
        /// </summary>
        private class CComp : System.Collections.IComparer
        {
            /// <summary>
            /// Orders by ItemNum first, then by ChNum, using the difference as the sign, e.g. (1,5)
            /// against (1,2) gives 3, so (1,2) sorts first.
            /// </summary>
            public int Compare(object object1, object object2)
            {
                CPenKey penKey1 = (CPenKey)object1;
                CPenKey penKey2 = (CPenKey)object2;

                if (penKey1.ItemNum == penKey2.ItemNum)
                {
                    return penKey1.ChNum - penKey2.ChNum;
                }
                return penKey1.ItemNum - penKey2.ItemNum;
            }
        }
    }
}
