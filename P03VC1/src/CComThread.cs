/*
 * Runs a background loop that reads and writes controller data through one of three drivers: the
 * Lorbedex driver or Modbus over m_Vc.Com, or Modbus TCP over m_Vc.TcpIp1. StartThread picks the
 * driver once and stores the matching entry method in m_ComProcess. ComThread walks
 * m_Vc.ComTaskSchedule and runs each task whose cycle counter has expired; m_Timer1 advances the
 * counters every 125 ms. TaskProc copies the registered task into m_ComTask, lets the protocol's
 * read, write or write-order loop move ActItemNum/ActChNum across the task's item×channel window,
 * then copies the result and position back. The loops find cells with GetDataInfo or
 * GetDataInfoWriteOrder, group neighbouring cells into one request, convert between strings and
 * register values, and record completion in m_IsFinished. Suspend and Resume coordinate with the
 * loop through m_IsWaitSuspend and m_IsActThread so the schedule can be rebuilt between requests.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace P03VC1
{
    /// <summary>
    /// 通信スレッドクラス。
    /// </summary>
    public class CComThread
    {
        /// <summary>
        /// Taken only by the ErrorStatus and Thread properties; nothing else in this class locks on
        /// it.
        /// </summary>
        private object m_Lock;                          // 排他制御用
        /// <summary>
        /// StartThread sets this true and StopThread clears it. WaitReschedule clears it for the
        /// length of a suspend pause and raises it again afterwards. Suspend and Resume poll this
        /// flag to learn whether the loop has paused or resumed.
        /// </summary>
        private bool m_IsActThread;                     // スレッド実行状態
        /// <summary>
        /// Working copy of the task being run. TaskProc refills it from m_Vc.ComTask before each
        /// run. The loops move its ActItemNum/ActChNum, and only Result and the position are copied
        /// back afterwards.
        /// </summary>
        private CComTask m_ComTask;                     // 実行中のタスク
        /// <summary>
        /// Index into m_Vc.ComTaskSchedule that ComThread is visiting; it restarts at 0 on every
        /// pass over the schedule.
        /// </summary>
        private int m_ActScheduleNum;                   // 実行中のスケジュール番号
        /// <summary>
        /// Slot number in m_Vc.ComTask taken from the schedule; it also indexes m_CycleTimeCounter.
        /// It stays -1 until the first scheduled entry is read.
        /// </summary>
        private int m_ActTaskNum;                       // 実行中のタスク番号
        /// <summary>
        /// Last mapped result code written by the SetResult methods; it is read and written through
        /// ErrorStatus under m_Lock.
        /// </summary>
        private int m_ErrorStatus;                      // 通信更新エラー表示状態

        /// <summary>
        /// Owner object supplying configuration, both ports, the task table and schedule, the
        /// display channel tables and the Data[item, ch] grid that this thread fills and reads.
        /// </summary>
        private CVC1 m_Vc;                              // IV本体
        /// <summary>
        /// Replaced by each StartThread call and exposed through the Thread property.
        /// </summary>
        private Thread m_ComThread;                     // 通信スレッド

        /// <summary>
        /// Only the driver that matches Config.ProtocolId is created, in StartThread; the other two
        /// stay null for the life of the thread.
        /// </summary>
        private P05LorbedexCom1.CLorbedexCom1 m_LorbedexCom;           // RKC通信用オブジェクト
        private P06Modbus1.CModbus1 m_Modbus;           // Modbus通信用オブジェクト
        private P12ModbusTcp1.CModbusTcp1 m_ModbusTcp;  // ModbusTCP通信用オブジェクト

        /// <summary>
        /// Suspend sets this and Resume clears it. Every protocol loop checks it between requests
        /// and leaves early, which ends the run so the schedule can be changed.
        /// </summary>
        private bool m_IsWaitSuspend;                   // サスペンド要求状態
        /// <summary>
        /// One tick counter per task slot. Timer1Handle adds 1 to each counter every 125 ms, and
        /// IsEnableTask zeroes a slot's counter when that slot's cycle time has passed.
        /// </summary>
        private uint[] m_CycleTimeCounter;              // サイクルタイム用カウンタ
        private System.Threading.Timer m_Timer1;        // サイクルタイム用タイマ
        /// <summary>
        /// Holds LorbedexComMain, ModbusMain or ModbusTcpMain after StartThread. TaskProc invokes
        /// it for every run, so it must be assigned before the thread starts.
        /// </summary>
        private ComProcess m_ComProcess;                // 制御別通信メソッド呼び出し用デリゲート
        /// <summary>
        /// Passed as the wait argument to the serial drivers' Read/Write calls. ComThread also
        /// sleeps this long after a pass in which no task ran, and WaitReschedule uses it as its
        /// poll step.
        /// </summary>
        public const int REC_WAIT_SLEEP_MSEC = 5;       // 受信待ち時の最小スリープ時間(msec)

        // 共通使用メンバ
        int m_ItemNumEnd;       // 最終制御対象番号
        /// <summary>
        /// Inclusive last channel of the task window, ChNumTop + ChNumLen - 1, set in TaskProc.
        /// IsActTask later caps it at the current item's DispChNumMax. m_ItemNumEnd above is the
        /// matching inclusive last item: ItemNumTop 3 with ItemNumLen 4 gives 6.
        /// </summary>
        int m_ChNumEnd;         // 最終チャンネル番号
        /// <summary>
        /// Cleared when a search finds nothing more or when IsActTask moves past the last item. The
        /// protocol loops run only while it is true. TaskProc reads it afterwards to decide whether
        /// the position is kept for the next run.
        /// </summary>
        bool m_IsActTask;       // アクティブ取りタスク状態
        /// <summary>
        /// Grid of cells already handled in this run, indexed [item - ItemNumTop, ch - ChNumTop].
        /// TaskProc allocates a new grid per run, and IsEnableData and the grouping methods skip
        /// any cell marked here.
        /// </summary>
        bool[,] m_IsFinished;   // データ取得完了状態
        /// <summary>
        /// Offsets into m_IsFinished used only by the Lorbedex loops. They are set for the first
        /// cell of a request and advanced one channel at a time as the request's channels are
        /// consumed.
        /// </summary>
        int m_ItemForIsFinished;// データ取得完了状態用制御対象番号カウンタ
        int m_ChForIsFinished;  // データ取得完了状態用チャンネル番号カウンタ
        
        // 書込み順番対応用メンバ
        int m_ActWriteOrderNum; // アクティブ書込み順番号
        /// <summary>
        /// Set by GetDataInfoWriteOrder when it picks a cell. While it is true, the write-order
        /// grouping methods do not extend a request along items. m_ActWriteOrderNum above is the
        /// index reached in the current channel's WriteOrderList.
        /// </summary>
        bool m_IsInWriteOrder;  // アクティブデータが書込み順かどうか

        // Modbus専用
        public const int MODBUS_FUNC03_DATALENGTH = 125;                    // FUNC03拡張時の連続読出し最大レジスタ長
        /// <summary>
        /// Request limits counted in registers including the first. Read grouping scans ValId+1 to
        /// ValId+124, giving up to 125 registers; write-order grouping stops at ValId+122, giving
        /// up to 123. The link arrays are sized for the larger value.
        /// </summary>
        public const int MODBUS_FUNC10_DATALENGTH = 123;                    // FUNC10拡張時の連続書込み最大レジスタ長
        /// <summary>
        /// Number of filled slots in m_ModbusRegisterLink; the loops copy it into the driver's
        /// DataLen before each request.
        /// </summary>
        int m_RegisterLen;                                  // レジスタ長
        /// <summary>
        /// Maps each register slot of the current request back to its Data[item, ch] cell.
        /// ModbusMain creates the slot objects lazily.
        /// </summary>
        CModbusRegisterLink[] m_ModbusRegisterLink;         // modbusレジスタリンク情報格納用

        // ModbusTcp専用
        int m_ModbusTcpRegisterLen;                             // レジスタ長
        /// <summary>
        /// Same roles as m_RegisterLen and m_ModbusRegisterLink, used only by the Modbus TCP path.
        /// </summary>
        CModbusTcpRegisterLink[] m_ModbusTcpRegisterLink;       // modbusレジスタリンク情報格納用

        // RKCCOM専用
        int m_SendChNumTop;                                 // 通信送信時の先頭チャンネル番号

        /// <summary>
        /// Place values of the last four hexadecimal digits, lowest digit first. HexToVal
        /// multiplies digit i from the right by m_Add[i].
        /// </summary>
        private static int[] m_Add = { 0x01, 0x10, 0x100, 0x1000 };

        /// <summary>
        /// 制御別通信メソッド呼び出し用デリゲート
        /// </summary>
        private delegate void ComProcess();

        /// <summary>
        /// Modbus連続アクセス用構造体
        /// </summary>
        internal class CModbusRegisterLink
        {
            /// <summary>
            /// Display item and channel for one register slot. The slot's index in the link array
            /// is the register's offset from the request's starting ValId.
            /// </summary>
            private int m_Item;
            private int m_Ch;

            /// <summary>
            /// 連続アクセス用構造体のコンストラクタ
            /// </summary>
            internal CModbusRegisterLink()
            {
                m_Item = 0;
                m_Ch = 0;
            }

            internal int Item
            {
                set { m_Item = value; }
                get { return m_Item; }
            }

            internal int Ch
            {
                set { m_Ch = value; }
                get { return m_Ch; }
            }
        }

        /// <summary>
        /// ModbusTcp連続アクセス用構造体
        /// </summary>
        internal class CModbusTcpRegisterLink
        {
            /// <summary>
            /// Same layout as CModbusRegisterLink, kept separate for the Modbus TCP path.
            /// </summary>
            private int m_Item;
            private int m_Ch;

            /// <summary>
            /// 連続アクセス用構造体のコンストラクタ
            /// </summary>
            internal CModbusTcpRegisterLink()
            {
                m_Item = 0;
                m_Ch = 0;
            }
            internal int Item
            {
                set { m_Item = value; }
                get { return m_Item; }
            }

            internal int Ch
            {
                set { m_Ch = value; }
                get { return m_Ch; }
            }
        }


        /// <summary>
        /// 通信スレッドクラスのコンストラクタ。
        /// </summary>
        /// <param name="vc">IV本体のオブジェクト</param>
        internal CComThread(CVC1 vc)
        {
            // The constructor only stores state. No driver, thread or timer exists until
            // StartThread is called.
            m_Vc = vc;
            m_Lock = new Object();
            m_IsActThread = false;
            m_ComThread = null;
            m_ComTask = new CComTask();
            m_ActTaskNum = -1;
            m_ErrorStatus = 0;
            m_IsWaitSuspend = false;

            // One counter per possible task slot, so m_ActTaskNum can index the array directly.
            m_CycleTimeCounter = new uint[CVC1.TASK_REGISTRATION_LIM];
            for (int i = 0; i < CVC1.TASK_REGISTRATION_LIM; i++)
            {
                m_CycleTimeCounter[i] = 0;
            }
            m_Timer1 = null;
            m_ComProcess = null;

            // Per-protocol field setup runs for every protocol here, independent of
            // Config.ProtocolId.
            CComThreadLoop();
            CComThreadLorbedexCom();
            CComThreadModbus();
            CComThreadModbusTcp();
        }

        /// <summary>
        /// Exposes the working copy, whose ActItemNum/ActChNum move while a run is in progress.
        /// </summary>
        public CComTask ComTask
        {
            get { return m_ComTask; }
        }

        /// <summary>
        /// サイクルタイム取りスケジュール番号のプロパティ。
        /// </summary>
        public int ActScheduleNum
        {
            get
            {
                return m_ActScheduleNum;
            }
        }

        /// <summary>
        /// サイクルタイム取りタスク番号のプロパティ。
        /// </summary>
        public int ActTaskNum
        {
            get
            {
                return m_ActTaskNum;
            }
        }

        /// <summary>
        /// 通信更新エラー表示状態のプロパティ。
        /// </summary>
        internal int ErrorStatus
        {
            set
            {
                // Setter and getter take the same lock, so a read never overlaps a write done by
                // the communication thread.
                lock (m_Lock)
                {
                    m_ErrorStatus = value;
                }
            }
            get
            {
                lock (m_Lock)
                {
                    return m_ErrorStatus;
                }
            }
        }

        /// <summary>
        /// 本スレッドオブジェクトのプロパティ。
        /// </summary>
        public Thread Thread
        {
            get
            {
                lock (m_Lock)
                {
                    return m_ComThread;
                }
            }
        }

        /// <summary>
        /// サイクルタイム取り用カウントアップタイマハンドル。
        /// </summary>
        /// <param name="stateTimer"></param>
        internal void Timer1Handle(Object stateTimer)
        {
            // サイクルタイムプロセス管理用カウンタアップ
            for (int i = 0; i < CVC1.TASK_REGISTRATION_LIM; i++)
            {
                // Runs on a timer thread every 125 ms. Each slot's counter grows whether or not a
                // task occupies that slot; IsEnableTask is what compares and resets the counters.
                m_CycleTimeCounter[i]++;
            }
        }

        /// <summary>
        /// 通信スレッドを起動する。
        /// </summary>
        internal void StartThread()
        {
            // A previous Thread object is only dropped here and not stopped; StopThread is what
            // ends a running thread.
            if (m_ComThread != null)
            {
                m_ComThread = null;
            }
            // ProtocolId 0 or any unknown value selects the Lorbedex driver, 1 selects Modbus on
            // m_Vc.Com, and 2 selects Modbus TCP on m_Vc.TcpIp1.
            switch (m_Vc.Config.ProtocolId)
            {
                case 0:
                default:
                    m_LorbedexCom = new P05LorbedexCom1.CLorbedexCom1(m_Vc.Com);
                    // TermLen on the shared port is set per protocol: 128 for Lorbedex and 256 for
                    // Modbus. The TCP case leaves m_Vc.Com unchanged.
                    m_Vc.Com.TermLen = 128;
                    m_ComProcess = LorbedexComMain;
                    break;
                case 1:
                    m_Modbus = new P06Modbus1.CModbus1(m_Vc.Com);
                    m_Vc.Com.TermLen = 256;
                    m_ComProcess = ModbusMain;
                    break;
                case 2:
                    m_ModbusTcp = new P12ModbusTcp1.CModbusTcp1(m_Vc.TcpIp1);
                    m_ComProcess = ModbusTcpMain;
                    break;
            }

            // m_ComProcess has already been assigned above, which matters because ComThread
            // reaches it through TaskProc as soon as a task is enabled.
            m_ComThread = new Thread(ComThread);
            m_ComThread.Start();
            // Marks the loop as running so that later Suspend and Resume polls see the expected
            // state.
            m_IsActThread = true;

            // サイクルタイム取り用タイマを起動する
            AutoResetEvent autoEvent = new AutoResetEvent(false);
            TimerCallback tc = new TimerCallback(Timer1Handle);
            // The first tick comes immediately and then every 125 ms, each adding 1 to every cycle
            // counter. The AutoResetEvent is passed only as the timer state, and Timer1Handle does
            // not read it.
            m_Timer1 = new System.Threading.Timer(tc, autoEvent, 0, 125);
        }

        /// <summary>
        /// 通信スレッドの動作を停止する。
        /// 通信スレッドの動作が終了するまで本メソッドはブロックする。
        /// </summary>
        internal void StopThread()
        {
            // サイクルタイム取り用タイマを停止する
            if (m_Timer1 != null)
            {
                // Disposing the timer first stops further cycle ticks before the thread itself is
                // stopped.
                m_Timer1.Dispose();
                m_Timer1 = null;
            }

            if (m_ComThread == null || m_ComThread.IsAlive == false)
            {
                // 既に通信スレッドは終了している
                return;
            }
            m_IsActThread = false;
            try
            {
                // Waits up to 3 s for ComThread to finish; its outer loop ends once m_Vc.IsActCom
                // is false. A thread still alive after the wait is aborted.
                m_ComThread.Join(3000);
                if (m_ComThread.IsAlive)
                {
                    m_ComThread.Abort();
                }
            }
            catch
            {
                // If Join or the first Abort throws, Abort is tried once more here.
                m_ComThread.Abort();
            }
        }

        /// <summary>
        /// Requests a pause after the current request, then polls m_IsActThread every 50 ms, at
        /// most 60 times (3 s). It returns when the flag falls or when the polls run out, without
        /// reporting which happened.
        /// </summary>
        internal void Suspend()
        {
            m_IsWaitSuspend = true;
            for (int i = 0; i < 60; i++)
            {
                if (m_IsActThread == false)
                {
                    break;
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Clears the pause request, then waits up to 60 × 50 ms for WaitReschedule to raise
        /// m_IsActThread again.
        /// </summary>
        internal void Resume()
        {
            m_IsWaitSuspend = false;
            for (int i = 0; i < 60; i++)
            {
                if (m_IsActThread == true)
                {
                    break;
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// 通信スレッド初期化メソッド。
        /// </summary>
        private void CComThreadLoop()
        {
            // Resets the search state shared by all protocols. TaskProc sets most of these fields
            // again before every run; m_ItemForIsFinished, m_ChForIsFinished and m_IsInWriteOrder
            // are set by the loops and the write-order search.
            m_ItemNumEnd = 0;
            m_ChNumEnd = 0;
            m_IsActTask = true;
            m_IsFinished = null;
            m_ItemForIsFinished = 0;
            m_ChForIsFinished = 0;
            m_ActWriteOrderNum = 0;
            m_IsInWriteOrder = false;
        }

        /// <summary>
        /// 通信スレッドハンドラ。
        /// 通信を行う本体部。
        /// スレッドはIV本体でVCオープン成功後に呼び出される。
        /// </summary>
        private void ComThread()
        {
            // Each outer pass visits the schedule from index 0 to ComTaskScheduleNumMax inclusive,
            // and entries of -1 are empty slots. The thread ends only when m_Vc.IsActCom becomes
            // false.
            while (m_Vc.IsActCom)
            {
                // Records whether any task ran in this pass; a pass in which none ran sleeps
                // REC_WAIT_SLEEP_MSEC instead of spinning.
                Boolean isTaskSelect = false;

                m_ActScheduleNum = 0;
                while (m_ActScheduleNum <= m_Vc.ComTaskScheduleNumMax)
                {
                    if( m_Vc.ComTaskSchedule[m_ActScheduleNum] != -1 )
                    {
                        // m_ActTaskNum is set before IsEnableTask is called, because that method
                        // reads the cycle data through m_ActTaskNum.
                        m_ActTaskNum = m_Vc.ComTaskSchedule[m_ActScheduleNum];

                        // タスクの有効判定
                        if (IsEnableTask(m_ActTaskNum))
                        {
                            // タスク処理
                            TaskProc();
                            // The pass counts as having run a task even when TaskProc stopped
                            // early for a pause request.
                            isTaskSelect = true;
                        }
                    }

                    // サスペンド要求状態の確認
                    if (m_IsWaitSuspend)
                    {
                        // Breaking here leaves m_ActScheduleNum on the entry just handled; the
                        // next pass starts again at 0.
                        break;
                    }
                    m_ActScheduleNum++;
                }

                // サスペンド状態への遷移
                if (m_IsWaitSuspend)
                {
                    // Pauses for at most 1 s (200 × 5 ms), then the outer loop continues even if
                    // the request is still set. While the request stays set, each pass handles
                    // only schedule entry 0 and comes back here.
                    WaitReschedule();
                }
                else
                {
                    // 実行したタスクが無かった場合にはSleepする
                    if (isTaskSelect == false)
                    {
                        Thread.Sleep(REC_WAIT_SLEEP_MSEC);
                    }
                }
            }
        }

        /// <summary>
        /// タスクの有効/無効を判定する。
        /// </summary>
        /// <param name="taskNum">タスク番号</param>
        /// <returns>タスクが有効かどうか</returns>
        private Boolean IsEnableTask(int taskNum)
        {
            // Checks run in this order. A missing task table, an empty slot or Level ≤ 0 disables
            // the task. One-shot tasks (IsLoop false) and tasks with cycle time 0 run on every
            // visit. All other tasks run only once the slot's 125 ms tick count exceeds the cycle
            // threshold.
            if (m_Vc.ComTask == null)
            {
                return false;
            }
            if (m_Vc.ComTask[taskNum] == null)
            {
                return false;
            }
            if (m_Vc.ComTask[taskNum].Level <= 0)
            {
                return false;
            }
            if (m_Vc.ComTask[taskNum].IsLoop == false)
            {
                return true;
            }
            // The cycle checks index by m_ActTaskNum. ComThread passes m_ActTaskNum as taskNum, so
            // both indexes name the same slot.
            if (m_Vc.ComTask[m_ActTaskNum].CycleTime == 0)
            {
                return true;
            }
            // The threshold is CycleTime × 1000 / 125 ticks. For CycleTime 2 that is 16, so the
            // task runs on the first check after the counter reaches 17, about 2.1 s of ticks. The
            // counter is then zeroed to start the next interval.
            if ((m_Vc.ComTask[m_ActTaskNum].CycleTime*1000) / 125 < m_CycleTimeCounter[m_ActTaskNum])
            {
                m_CycleTimeCounter[m_ActTaskNum] = 0;
                return true;
            }
            return false;
        }
        /// <summary>
        /// タスクの実行を行なう。
        /// </summary>
        /// <returns>タスクの実行に成功したかどうか</returns>
        private bool TaskProc()
        {
            // The loops work on this copy, while progress counters and IsWaitReceive are updated
            // directly on the registered task. Only Result, ActItemNum and ActChNum are copied
            // back after the run.
            CComTask.Copy(m_ComTask, m_Vc.ComTask[m_ActTaskNum]);
            // Both ends are inclusive: ItemNumTop 0 with ItemNumLen 3 gives 2. m_ChNumEnd is not
            // capped by the model's channel count here; IsActTask caps it when the item changes.
            m_ItemNumEnd = m_ComTask.ItemNumTop + m_ComTask.ItemNumLen - 1;
            m_ChNumEnd = m_ComTask.ChNumTop + m_ComTask.ChNumLen - 1;
            m_ComTask.Result = 0;

            m_IsFinished = null;
            // A new grid is sized to the task window for every run, so completion marks from an
            // earlier run are not kept.
            m_IsFinished = new bool[m_ComTask.ItemNumLen, m_ComTask.ChNumLen];
            m_ActWriteOrderNum = 0;
            m_IsActTask = true;

            // Returning before m_ComProcess skips both the write-back and the one-shot removal
            // below, so the registered task keeps its position unchanged.
            if (m_IsWaitSuspend)
            {
                return false;
            }
            // Runs the protocol entry chosen in StartThread. It returns when the window is done,
            // communication stops or a pause is requested.
            m_ComProcess();
            if (m_Vc.ComTask[m_ActTaskNum] != null)
            {
                // Result and position are copied to the registered task so that its handler can
                // read them and a later run can continue from ActItemNum/ActChNum.
                m_Vc.ComTask[m_ActTaskNum].Result = m_ComTask.Result;
                m_Vc.ComTask[m_ActTaskNum].ActItemNum = m_ComTask.ActItemNum;
                m_Vc.ComTask[m_ActTaskNum].ActChNum = m_ComTask.ActChNum;

                if (m_Vc.ComTask[m_ActTaskNum].EventHandle != null)
                {
                    // The handler receives the registered task after its result and position are
                    // updated, and before the position is reset below.
                    m_Vc.ComTask[m_ActTaskNum].EventHandle(m_Vc.ComTask[m_ActTaskNum]);
                }

                // イベントハンドルの実行後、条件によってはプログレス情報を初期化する
                if (m_Vc.IsActCom == false || m_IsActTask == false || m_IsWaitSuspend == false)
                {
                    // The position is kept only when communication is still active, cells remain
                    // and a pause is pending; the next run then resumes where this one stopped. In
                    // every other case the task restarts from the window's top with
                    // ProgressDataCount 0.
                    m_Vc.ComTask[m_ActTaskNum].ActItemNum = m_Vc.ComTask[m_ActTaskNum].ItemNumTop;
                    m_Vc.ComTask[m_ActTaskNum].ActChNum = m_Vc.ComTask[m_ActTaskNum].ChNumTop;
                    m_Vc.ComTask[m_ActTaskNum].ProgressDataCount = 0;
                }

                // One-shot tasks are removed after this run whatever its result. This frees the
                // TaskId, empties the slot, rebuilds the schedule and lowers ComTaskNumMax by one.
                if (m_Vc.ComTask[m_ActTaskNum].IsLoop == false)
                {
                    // 1回実行したら削除するタスク
                    m_Vc.IsTaskIdUsed[(int)m_Vc.ComTask[m_ActTaskNum].TaskId] = false;
                    m_Vc.ComTask[m_ActTaskNum] = null;

                    // ComTaskスケジュールの組みなおし
                    m_Vc.ComTaskReschedule();

                    // 通信タスク数の更新
                    m_Vc.ComTaskNumMax--;
                }
            }
            return true;
        }

        /// <summary>
        /// スケジュールの組みなおし処理からのサスペンド要求への対応処理。
        /// 一定時間待ってもサスペンド要求が解除されない場合は待ちを解除する。
        /// </summary>
        private void WaitReschedule()
        {
            // Lowering m_IsActThread tells Suspend the loop has paused. It is raised again when
            // the request clears or after 200 polls of 5 ms (1 s), whichever comes first.
            m_IsActThread = false;
            for (int i = 0; i < 200; i++)
            {
                if (m_IsWaitSuspend == false)
                {
                    break;
                }
                Thread.Sleep(REC_WAIT_SLEEP_MSEC);
            }
            m_IsActThread = true;
        }

        /// <summary>
        /// 処理対象チャンネルを探し、処理データ情報を構築する。
        /// </summary>
        /// <returns>処理対象チャンネルが存在するか否か</returns>
        private bool GetDataInfo()
        {
            // modelNo follows ActItemNum and is read again whenever the item changes, because
            // channel limits and the DispCh row depend on the item's model.
            int modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];
            while (true)
            {
                // Only positions inside the window are tested. A position already past m_ChNumEnd
                // goes straight to the advance step without counting progress.
                if (m_ComTask.ActChNum <= m_ChNumEnd && m_ComTask.ActItemNum <= m_ItemNumEnd)
                {
                    // 対象チャンネルを見つけた現在の対象チャンネル番号を記憶しBreakする
                    if ( (m_ComTask.ProcAttribMask == int.MaxValue)
                        // 上記は自動取り用
                        || ((m_ComTask.ProcAttribMask & 1) == 1) 
                        || ((m_ComTask.ProcAttribMask & 2) == 2) 
                        || (m_Vc.IsDispChOnline[modelNo, m_ComTask.ActChNum] && m_Vc.IsItemNameOnline[m_ComTask.ActItemNum]))

                    { 
                        // A cell is accepted when ProcAttribMask is int.MaxValue or has bit 1 or
                        // bit 2 set, or when both its channel and its item are online. Otherwise
                        // the cell only adds to ProgressDataCount and the search moves on.
                        break;
                    }
                    else
                    {
                        // オンラインテーブルにない場合は進捗情報だけ加算しておく。
                        if (m_Vc.ComTask[m_ActTaskNum] != null)
                        {
                            ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                        }
                    }
                }

                // Channels advance up to the smaller of m_ChNumEnd and the model's DispChNumMax.
                // For example, ChNumTop 0, ChNumLen 4 and DispChNumMax 2 visit channels 0, 1 and
                // 2, then move to the next item.
                if (m_ComTask.ActChNum < m_ChNumEnd && m_ComTask.ActChNum < m_Vc.DispChNumMax[modelNo])
                {
                    ++m_ComTask.ActChNum;      // アクティブ項目、CHを加算
                }
                else
                {
                    // Wrapping resets the channel to ChNumTop before the item moves on. At the
                    // last item m_IsActTask is cleared, which ends the calling loop after its
                    // current pass.
                    m_ComTask.ActChNum = m_ComTask.ChNumTop;
                    if (m_ComTask.ActItemNum >= m_ItemNumEnd)
                    {
                        // 処理対象が無いので終了
                        m_IsActTask = false;
                        return false;
                    }
                    ++m_ComTask.ActItemNum;
                    modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];
                }
            }

            // 処理対象チャンネル情報を構築する
            m_ComTask.ActCType = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].CType;
            // The cell's type, data and controller item number are cached in m_ComTask for
            // IsEnableData and the callers. A position found here can still be rejected by
            // IsEnableData, in which case the caller only counts progress.
            m_ComTask.ActData = m_Vc.Data[m_ComTask.ActItemNum, m_ComTask.ActChNum];
            m_ComTask.ActControllerItemNum = m_ComTask.ActData.ControllerItemNum;

            return IsEnableData(); 
        }

        /// <summary>
        /// 処理完了状態から取得情報設定を継続するかどうか判断し、情報の設定をする。
        /// </summary>
        /// <param name="isActTask">処理対象情報存在の有無</param>
        private bool IsActTask(bool isActTask)
        {
            // 処理完了状態の確認
            if (m_ChNumEnd < m_ComTask.ActChNum)
            {
                // 次の項目へ移る
                m_ComTask.ActChNum = m_ComTask.ChNumTop;
                // Called after each pass, once the loop has moved ActChNum. The item changes only
                // when the channel has passed m_ChNumEnd; otherwise the input flag is returned
                // unchanged.
                if (m_ComTask.ActItemNum < m_ItemNumEnd)
                {
                    ++m_ComTask.ActItemNum;

                    // 制御機器モデルを更新
                    int modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

                    // 次の項目番のChNo Maxを再取得する。
                    m_ChNumEnd = m_ComTask.ChNumTop + m_ComTask.ChNumLen - 1;
                    // m_ChNumEnd is recomputed for the new item and capped at its model's
                    // DispChNumMax. For example, ChNumTop 0 + ChNumLen 8 - 1 = 7 becomes 3 for a
                    // model whose last channel is 3.
                    if (m_ChNumEnd > m_Vc.DispChNumMax[modelNo])
                    {
                        m_ChNumEnd = m_Vc.DispChNumMax[modelNo];
                    }

                    // 送信アドレスを更新しておく
                    m_ComTask.ActAddress = m_Vc.DispCh[modelNo, m_ComTask.ChNumTop].ControllerAddress;

                    // 上記で（処理は継続する為）isActTaskは継続
                }
                else
                {
                    // 処理終了状態への遷移
                    m_ComTask.ActItemNum = m_ComTask.ItemNumTop;

                    // 次の項目番のChNo Maxを再取得する。
                    int modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];
                    // Past the last item the position rewinds to the window's first item, with
                    // that item's channel limit and address, and returning false ends the loop.
                    // TaskProc then copies this rewound position back or resets it.
                    m_ChNumEnd = m_ComTask.ChNumTop + m_ComTask.ChNumLen - 1;
                    if (m_ChNumEnd > m_Vc.DispChNumMax[modelNo])
                    {
                        m_ChNumEnd = m_Vc.DispChNumMax[modelNo];
                    }

                    // 送信アドレスを更新しておく
                    m_ComTask.ActAddress = m_Vc.DispCh[modelNo, m_ComTask.ChNumTop].ControllerAddress;

                    return false;
                }
            }
            return isActTask;
        }

        /// <summary>
        /// 処理対象チャンネルを探し、処理データ情報（書込み順を昇順に送信する）を構築する。
        /// </summary>
        /// <returns>処理対象チャンネルが存在するか否か</returns>
        private bool GetDataInfoWriteOrder()
        {
            // Walks the current channel's WriteOrderList from m_ActWriteOrderNum, so cells are
            // chosen in controller-item order rather than by item number. When the list is used
            // up, the counter restarts on the next channel.
            int modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];
            Boolean isInWriteOrder = false;
            while (true)
            {
                // When the counter reaches the list length it restarts at 0 on the next channel.
                // After m_ChNumEnd the search ends, clearing m_IsActTask and rewinding ActChNum to
                // ChNumTop.
                if (m_Vc.DispCh[modelNo, m_ComTask.ActChNum].CType.WriteOrderList.Length <= m_ActWriteOrderNum)
                {
                    // 書込み順番号のカウンタ上限に到達した場合には、次のch番、書込み順番を処理対象とする
                    m_ActWriteOrderNum = 0;
                    if (m_ComTask.ActChNum < m_ChNumEnd)
                    {
                        ++m_ComTask.ActChNum;
                        continue;
                    }
                    else
                    {
                        // 設定対象チャンネルを見つけられなかったので設定対象ch番を先頭ch番にする。
                        m_ComTask.ActChNum = m_ComTask.ChNumTop;

                        // 処理対象が無いので終了
                        m_IsActTask = false;

                        return false;
                    }
                }

                // 書込み順番を処理対象とする
                int esIndex = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].CType.WriteOrderList[m_ActWriteOrderNum];

                // カウンタを加算する
                ++m_ActWriteOrderNum;

                // Entries of -1 in WriteOrderList are empty positions and only advance the
                // counter.
                if (esIndex != -1)
                {

                    // 書込み順番からControllerItemNumを取得
                    m_ComTask.ActControllerItemNum = esIndex;

                    // ControllerItemNumから処理対象ItemNumを取得する
                    int dIndex = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].CType.DispItemNum[esIndex];

                    // DispItemNum maps the controller item number to a display item number; -1
                    // means no display item, and that entry is skipped.
                    if (dIndex != -1)
                    {

                        // 処理範囲内であるかを確認し、範囲内ならば設定対象とする
                        if (m_ComTask.ItemNumTop <= dIndex && dIndex <= m_ItemNumEnd && m_ComTask.ActChNum <= m_ChNumEnd)
                        {
                            // Entries whose display item lies outside ItemNumTop..m_ItemNumEnd are
                            // skipped. A hit sets ActItemNum directly, so the item can move in
                            // either direction within the window. The counter is already past this
                            // entry, so the next call continues after it.
                            m_ComTask.ActItemNum = dIndex;
                            isInWriteOrder = true;
                            break;
                        }
                        // 範囲外の場合は次の書き込み順番へ進む
                    }
                }
            }

            // 処理対象チャンネル情報を構築する
            m_ComTask.ActCType = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].CType;
            // ActControllerItemNum is taken again from the cell's data, replacing the
            // WriteOrderList value set above.
            m_ComTask.ActData = m_Vc.Data[m_ComTask.ActItemNum, m_ComTask.ActChNum];
            m_ComTask.ActControllerItemNum = m_ComTask.ActData.ControllerItemNum;

            // Only the break path reaches this line, so the flag stored here is true whenever a
            // cell was found.
            m_IsInWriteOrder = isInWriteOrder;

            return IsEnableData();
        }


        /// <summary>
        /// 処理対象データの有効/無効を判断する。
        /// </summary>
        /// <returns>処理対象データが有効/無効</returns>
        private bool IsEnableData()
        {
            // 制御機器モデルを更新
            int modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

            // 対象データを決めるのに必要なControllerItemNumが存在しているかを調べる
            if (m_ComTask.ActControllerItemNum == -1)
            {
                // A cell is usable only if it has a controller item, the type supports that item,
                // its display data is enabled, it is not yet finished and it passes
                // ProcAttribMask. Any failed check returns false without changing state.
                return false;
            }
            // ControllerItemが機器のサポートリストに含まれているかを確認（含まれていないものはｽｷｯﾌﾟ）
            if (!m_ComTask.ActCType.IsEnable[m_ComTask.ActControllerItemNum])
            {
                return false;
            }
            // 表示情報が存在しているかを確認
            if (m_ComTask.ActData.IsEnable == false)
            {
                return false;
            }
            // チャンネルをとる必要があるかの確認
            if (m_ComTask.ActCType.IsChData[m_ComTask.ActControllerItemNum] == false)
            {
                // Items without channel data are accepted only on cells whose ControllerCh is 0 or
                // less; the item's other channels return false here.
                if (0 < m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh)
                {
                    return false;
                }
            }
            // データがとれているかを確認
            if (m_IsFinished[m_ComTask.ActItemNum-m_ComTask.ItemNumTop, m_ComTask.ActChNum-m_ComTask.ChNumTop] == true)
            {
                return false;
            }
            // プロセスアトリビュートの確認
            if (m_ComTask.ProcAttribMask != 0 && m_ComTask.ProcAttribMask != int.MaxValue)
            {
                // Masks 0 and int.MaxValue accept every attribute. Any other mask needs at least
                // one shared bit: mask 4 accepts ProcAttrib 6 and rejects 3.
                if ((m_ComTask.ActData.ProcAttrib & m_ComTask.ProcAttribMask) == 0)
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 処理対象項目のModbusワードモードを取得する（未定義時は0）。
        /// </summary>
        /// <returns>Modbusワードモード</returns>
        private int GetModbusWordMode()
        {
            // Mode 0 is one 16-bit register; modes 1 and 2 are 32-bit values spread over two
            // registers. A type without a mode table is treated as mode 0.
            if (m_ComTask.ActCType.ModbusWordMode == null)
            {
                return 0;
            }
            return m_ComTask.ActCType.ModbusWordMode[m_ComTask.ActControllerItemNum];
        }


        /// <summary>
        /// Modbus用メンバ初期化
        /// </summary>
        private void CComThreadModbus()
        {
            m_RegisterLen = 0;
            // MaxのFUNC03拡張サイズ分確保しておく、（FUNC10拡張時はもっと小さくなるが、利用しない為。）
            m_ModbusRegisterLink = new CModbusRegisterLink[MODBUS_FUNC03_DATALENGTH];
        }


        /// <summary>
        /// Modbus制御対象通信処理。
        /// </summary>
        private void ModbusMain()
        {
            // The slot objects are created once on first use and reused by every later request;
            // the array itself comes from CComThreadModbus.
            if (m_ModbusRegisterLink[0] == null)
            {
                for (int i = 0; i < MODBUS_FUNC03_DATALENGTH; i++)
                {
                    m_ModbusRegisterLink[i] = new CModbusRegisterLink();
                }
            }
            // データ取得完了状態の初期化
            for (int i = 0; i < m_ComTask.ItemNumLen; i++)
            {
                for (int j = 0; j < m_ComTask.ChNumLen; j++)
                {
                    m_IsFinished[i, j] = false;
                }
            }

            // タスク種類によって処理を分割する
            if (m_ComTask.IsWrite == false)
            {
                // 読み出し制御
                ModbusReadLoop();
            }
            else
            {
                // A one-shot write with ProcAttribMask bit 1 sends in write order first, then
                // ModbusWriteLoop handles whatever is left. All other writes use ModbusWriteLoop
                // directly.
                if (m_ComTask.IsWrite == true && m_ComTask.IsLoop == false && (m_ComTask.ProcAttribMask & 1) == 1)
                {
                    // スケジュールに関わらず書込める状態で書込み順に全ての値を送信する
                    ModbusWriteAll();
                }
                else
                {
                    // ループ、有効／無効を確認した上で値の送信を行う
                    ModbusWriteLoop();
                }
            }
        }


        /// <summary>
        /// Modbusデータ読み出しのコマンド送信＆応答受信ループ。
        /// </summary>
        private void ModbusReadLoop()
        {
            int modelNo;

            // One request per pass. The pass finds the next usable cell, groups the following
            // registers behind it, reads them, converts the words to strings and publishes the
            // result. It ends by moving one channel on and letting IsActTask step to the next
            // item.
            while (m_Vc.IsActCom && m_IsActTask == true)
            {
                modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

                if (m_IsWaitSuspend == true)
                {
                    break;
                }

                // IsWaitReceive is raised on the registered task for the whole pass and lowered at
                // the end of the pass.
                m_Vc.ComTask[m_ActTaskNum].IsWaitReceive = true;

                // 処理対象チャンネルを探し、処理データ情報を構築する。
                bool isData = GetDataInfo();
                // GetDataInfo may have moved to another item, so the model number is read again.
                modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

                // 複数Chリードの必要性確認
                if (isData == true)
                {
                    // A cell whose controller channel is not below the item's ChDataLength has no
                    // register for this item; it is skipped with a progress count only.
                    if (m_ComTask.ActCType.ChDataLength[m_ComTask.ActControllerItemNum]
                        <= m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh)
                    {
                        isData = false;
                    }
                }

                // 処理対象Chを処理対象状態とする
                if (isData == true)
                {
                    // 処理対象チャンネルがあるので、通信要求を開始する
                    m_Modbus.IsFunc10hEnable = m_ComTask.ActCType.IsFunc10hEnable;
                    // The start register is the item's ValId plus the controller channel, with the
                    // channel doubled in 32-bit modes. ValId 0x100 with ControllerCh 3 gives 0x103
                    // in mode 0 and 0x106 in modes 1 and 2, and the cast keeps the low 16 bits.
                    m_Modbus.Address = m_ComTask.ActAddress = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerAddress;
                    switch (m_ComTask.ActCType.ModbusWordMode[m_ComTask.ActControllerItemNum])
                    {
                        case 0:
                        default:
                            m_Modbus.ValId = (ushort)(m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum] + m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh);
                            break;

                        case 1:
                        case 2:
                            m_Modbus.ValId = (ushort)(m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum]
                                + m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh * 2);
                            break;
                    }

                    // Fills the link slots from slot 0 and sets m_RegisterLen. The request length
                    // is the number of slots, which in 32-bit modes is twice the number of values.
                    GetModbusRegisterLinkStd();
                    m_Modbus.DataLen = m_RegisterLen;

                    // The configured send interval is slept before the first attempt and before
                    // every retry.
                    m_Vc.Com.ThreadSleep(m_Vc.Com.Set.SendInterval);

                    m_Modbus.ReadData(REC_WAIT_SLEEP_MSEC);

                    // リトライが有効ならば実行する
                    for (int i = m_Vc.Com.Set.RetryCount; 0 < i; i--)
                    {
                        // Makes up to RetryCount further attempts and stops at the first success;
                        // with RetryCount 0 there is a single attempt.
                        if (m_Modbus.Result == P06Modbus1.CModbus1.RESULT_SUCCESS)
                        {
                            break;
                        }
                        m_Vc.Com.ThreadSleep(m_Vc.Com.Set.SendInterval);
                        m_Modbus.ReadData(REC_WAIT_SLEEP_MSEC);
                    }

                    // 制御系プロセス更新用
                    ++m_Vc.ComTask[m_ActTaskNum].ProgressComCount;

                    if (m_Modbus.Result == P06Modbus1.CModbus1.RESULT_SUCCESS)
                    {
                        for (int i = 0; i < m_Modbus.DataLen; i++)
                        {
                            // Each slot is turned back into its Data cell. Cells holding a pending
                            // user value (IsActWriteData) keep their string but are still marked
                            // finished.
                            int item = m_ModbusRegisterLink[i].Item;
                            int ch = m_ModbusRegisterLink[i].Ch;
                            m_ComTask.ActData = m_Vc.Data[item, ch];

                            if (m_ComTask.ActData.IsActWriteData == false)
                            {
                                // ModbusToString returns the index of the last word it consumed,
                                // so a 32-bit value makes this loop skip its second slot.
                                i = ModbusToString(i);
                            }

                            m_IsFinished[item - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop] = true;
                            if (m_Vc.ComTask[m_ActTaskNum] != null)
                            {
                                ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                            }
                            if (m_ChNumEnd < m_ComTask.ActChNum)
                            {
                                break;
                            }
                        }
                    }

                    // (IsWaitReceive用)結果の保管、文字化も実施
                    ModbusSetResult(m_Modbus.Result);

                    // 通信異常状態の更新
                    ModbusRenewState();

                }
                else
                {
                    // 処理対象チャンネルが無いので、この場合は進捗情報だけ加算しておく。
                    if (m_Vc.ComTask[m_ActTaskNum] != null)
                    {
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                    }
                }

                ++m_ComTask.ActChNum;	// アクティブ項目（文字化されているレジスタ）を加算してループ
                m_IsActTask = IsActTask(m_IsActTask);

                m_Vc.ComTask[m_ActTaskNum].IsWaitReceive = false;
            }
        }


        /// <summary>
        /// Modbus通信文字列を格納する処理。
        /// </summary>
        /// <param name="dataNum">処理中レジスタ番号</param>
        /// <returns>処理中レジスタ番号</returns>
        private int ModbusToString(int dataNum)
        {
            // Converts the word at dataNum, plus its partner word in 32-bit modes, into
            // ActData.Str according to DispInfo1 and the decimal point. The partner is used only
            // when dataNum is not the last slot.
            double value = m_Modbus.Val[dataNum];

            switch (GetModbusWordMode())
            {
                case 0:
                default:
                    break;
                case 1:
                    // 上位ワードの場合で実データを確保していれば、下位を足す
                    if (dataNum < m_Modbus.DataLen - 1)
                    {
                        // Mode 1 treats this slot as the upper word: words 0x0001 and 0x86A0 give
                        // 0x000186A0, which is 100000.
                        value = (uint)value << 16 | (uint)m_Modbus.Val[dataNum + 1];
                    }
                    break;
                case 2:
                    // 下位ワードの場合で実データを確保していれば、上位を足す
                    if (dataNum < m_Modbus.DataLen - 1)
                    {
                        // Mode 2 treats the following slot as the upper word, so the same two
                        // words in reverse slot order give the same 100000.
                        value = (uint)m_Modbus.Val[dataNum + 1] << 16 | (uint)value;
                    }
                    break;
            }


            // DispInfo1 1 shows hexadecimal; 0, 2, 3 and any other value show a signed decimal
            // with the decimal point applied.
            switch (m_ComTask.ActData.DispInfo1)
            {
                case 0:
                case 2:
                case 3:
                default:
                    int decimalPoint;
                    switch (GetModbusWordMode())
                    {
                        case 0:
                        default:
                            // 16ビット変数として取られていて、負数が入力された場合には、32767以上になるので、符号処理を付けて、整合させる
                            if (0x7fff < (ushort)value)
                            {
                                // 0xFFFF (65535) becomes -1 and 0x8000 becomes -32768.
                                value = (short)(ushort)value;
                            }
                            decimalPoint = GetDecimalPointModbus(dataNum);
                            break;

                        case 1:
                        case 2:
                            // 32ビット変数の負数を符号付きに変換する
                            if (0x7fffffff < (uint)value)
                            {
                                // 0xFFFFFFFE becomes -2.
                                value = (int)(uint)value;
                            }
                            decimalPoint = GetDecimalPointModbus(dataNum);
                            // Returning the next index tells the caller that the second word has
                            // been consumed.
                            if (dataNum < m_Modbus.DataLen - 1)
                            {
                                ++dataNum; // 2Word分進める
                            }
                            break;
                    }

                    // Decimal points 1 to 4 divide by the matching power of ten and print that
                    // many decimals: raw 1234 with decimal point 2 gives "12.34". Decimal point 0
                    // and any other value print the number unscaled in the default format.
                    switch (decimalPoint)
                    {
                        case 0:
                        default:
                            m_ComTask.ActData.Str = value.ToString();
                            break;

                        case 1:
                            value /= 10;
                            m_ComTask.ActData.Str = value.ToString("f1");
                            break;
                        case 2:
                            value /= 100;
                            m_ComTask.ActData.Str = value.ToString("f2");
                            break;

                        case 3:
                            value /= 1000;
                            m_ComTask.ActData.Str = value.ToString("f3");
                            break;

                        case 4:
                            value /= 10000;
                            m_ComTask.ActData.Str = value.ToString("f4");
                            break;
                    }
                    break;

                case 1:

                    // 16進数する場合には、int型に変換する
                    int v = (int)value;
                    switch (GetModbusWordMode())
                    {
                        case 0:
                        default:
                            // X4 and X8 pad to 4 or 8 uppercase hex digits, so 255 becomes "00FF"
                            // or "000000FF". The sign conversion above is not applied on this
                            // path.
                            m_ComTask.ActData.Str = v.ToString("X4");
                            break;

                        case 1:
                        case 2:
                            m_ComTask.ActData.Str = v.ToString("X8");
                            break;
                    }
                    break;
            }
            return dataNum;
        }


        /// <summary>
        /// Modbusデータ書き込みのコマンド送信＆応答受信ループ。
        /// </summary>
        private void ModbusWriteLoop()
        {
            // Same pass structure as ModbusReadLoop, except that strings are converted into the
            // driver's Val buffer before the write and cells whose IsWrite is false are skipped.
            while (m_Vc.IsActCom && m_IsActTask == true)
            {
                if (m_IsWaitSuspend == true)
                {
                    break;
                }

                m_Vc.ComTask[m_ActTaskNum].IsWaitReceive = true;

                // 処理対象チャンネルを探し、処理データ情報を構築する。
                bool isData = GetDataInfo();
                int modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

                // 書き込み情報が既になくなった場合
                if (isData == true)
                {
                    // A cell whose write flag has been cleared is skipped even though GetDataInfo
                    // accepted it.
                    if (m_ComTask.ActData.IsWrite == false)
                    {
                        isData = false;
                    }
                }

                if (isData == true)
                {
                    if (m_ComTask.ActCType.ChDataLength[m_ComTask.ActControllerItemNum]
                        <= m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh)
                    {
                        isData = false;
                    }
                }

                // 処理対象チャンネルがあるので、通信要求を開始する
                if (isData == true)
                {
                    m_Modbus.IsFunc10hEnable = m_ComTask.ActCType.IsFunc10hEnable;
                    m_Modbus.Address = m_ComTask.ActAddress = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerAddress;
                    switch (m_ComTask.ActCType.ModbusWordMode[m_ComTask.ActControllerItemNum])
                    {
                        case 0:
                        default:
                            m_Modbus.ValId = (ushort)(m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum] + m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh);
                            break;

                        case 1:
                        case 2:
                            m_Modbus.ValId = (ushort)(m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum] + m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh * 2);
                            break;
                    }

                    GetModbusRegisterLinkStd();
                    m_Modbus.DataLen = m_RegisterLen;

                    // Each grouped cell is converted into Val, loses its pending-write flag and is
                    // marked finished before the request is sent. A failed write therefore does
                    // not make the cell eligible again in this run.
                    for (int i = 0; i < m_Modbus.DataLen; i++)
                    {
                        int item = m_ModbusRegisterLink[i].Item;
                        int ch = m_ModbusRegisterLink[i].Ch;
                        m_ComTask.ActData = m_Vc.Data[item, ch];
                        i = ModbusToValue(i);
                        m_ComTask.ActData.IsActWriteData = false;
                        m_IsFinished[item - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop] = true;
                        if (m_Vc.ComTask[m_ActTaskNum] != null)
                        {
                            ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                        }
                    }
                    // ActChNum rises by one per pass, here for a sent cell and in the else branch
                    // below for a skipped one.
                    ++m_ComTask.ActChNum;

                    // 有効かつモデル/Chが有効な値だったら
                    if (isData == true)
                    {

                        // Sleeps the send interval before each attempt and retries up to
                        // RetryCount times, the same as the read loop.
                        m_Vc.Com.ThreadSleep(m_Vc.Com.Set.SendInterval);
                        m_Modbus.WriteData(REC_WAIT_SLEEP_MSEC);

                        // リトライが有効ならば実行する
                        for (int i = m_Vc.Com.Set.RetryCount; 0 < i; i--)
                        {
                            if (m_Modbus.Result == P06Modbus1.CModbus1.RESULT_SUCCESS)
                            {
                                break;
                            }
                            m_Vc.Com.ThreadSleep(m_Vc.Com.Set.SendInterval);
                            m_Modbus.WriteData(REC_WAIT_SLEEP_MSEC);
                        }

                        // 媒体や制御機器の状態によっては発生することがあるので、ここでウエイトする。
                        m_Vc.Com.ThreadSleep(m_ComTask.ActCType.WriteWaitTime[m_ComTask.ActControllerItemNum]);

                        // (IsWaitReceive用)結果の保管、文字化も実施
                        ModbusSetResult(m_Modbus.Result);


                        // 通信異常状態の更新
                        ModbusRenewState();

                        // 制御系プロセス更新用
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressComCount;
                    }
                }
                else
                {
                    // 処理対象チャンネルが無いので、この場合は進捗情報だけ加算しておく。
                    ++m_ComTask.ActChNum;
                    if (m_Vc.ComTask[m_ActTaskNum] != null)
                    {
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                    }
                }
                // IsActTask moves to the next item once ActChNum passes m_ChNumEnd, and ends the
                // loop after the last item.
                m_IsActTask = IsActTask(m_IsActTask);

                m_Vc.ComTask[m_ActTaskNum].IsWaitReceive = false;
            }
        }


        /// <summary>
        /// Modbusデータ書き込みのコマンド送信＆応答受信ループ（書き込み順）。
        /// </summary>
        private void ModbusWriteAll()
        {
            // Sends cells in WriteOrderList order: GetDataInfoWriteOrder chooses each cell and
            // GetModbusRegisterLinkWriteAll groups only neighbours that keep that order. The
            // position is not advanced here, because the search keeps its place through
            // m_ActWriteOrderNum.
            while (m_Vc.IsActCom && m_IsActTask == true)
            {
                if (m_IsWaitSuspend == true)
                {
                    break;
                }

                // 処理対象チャンネルを探し、処理データ情報を構築する。
                bool isData = GetDataInfoWriteOrder();
                int modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

                // 書き込み情報が既になくなった場合
                if (isData == true)
                {
                    if (m_ComTask.ActData.IsWrite == false)
                    {
                        isData = false;
                    }
                }

                // 処理対象チャンネルがあるので、通信要求を開始する
                if (isData == true)
                {
                    m_Modbus.IsFunc10hEnable = m_ComTask.ActCType.IsFunc10hEnable;
                    m_Modbus.Address = m_ComTask.ActAddress = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerAddress;
                    switch (m_ComTask.ActCType.ModbusWordMode[m_ComTask.ActControllerItemNum])
                    {
                        case 0:
                        default:
                            m_Modbus.ValId = (ushort)(m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum] + m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh);
                            break;

                        case 1:
                        case 2:
                            m_Modbus.ValId = (ushort)(m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum] + m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh * 2);
                            break;
                    }

                    GetModbusRegisterLinkWriteAll();
                    m_Modbus.DataLen = m_RegisterLen;

                    for (int i = 0; i < m_Modbus.DataLen; i++)
                    {
                        int item = m_ModbusRegisterLink[i].Item;
                        int ch = m_ModbusRegisterLink[i].Ch;
                        m_ComTask.ActData = m_Vc.Data[item, ch];
                        i = ModbusToValue(i);
                        m_ComTask.ActData.IsActWriteData = false;
                        m_IsFinished[item - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop] = true;
                        if (m_Vc.ComTask[m_ActTaskNum] != null)
                        {
                            ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                        }
                    }

                    // 有効かつモデル/Chが有効な値だったら
                    if (isData == true)
                    {
                        m_Vc.Com.ThreadSleep(m_Vc.Com.Set.SendInterval);

                        m_Modbus.WriteData(REC_WAIT_SLEEP_MSEC);

                        // リトライが有効ならば実行する
                        for (int i = m_Vc.Com.Set.RetryCount; 0 < i; i--)
                        {
                            if (m_Modbus.Result == P06Modbus1.CModbus1.RESULT_SUCCESS)
                            {
                                break;
                            }
                            m_Vc.Com.ThreadSleep(m_Vc.Com.Set.SendInterval);
                            m_Modbus.WriteData(REC_WAIT_SLEEP_MSEC);
                        }

                        // 媒体や制御機器の状態によっては発生することがあるので、ここでウエイトする。
                        m_Vc.Com.ThreadSleep(m_ComTask.ActCType.WriteWaitTime[m_ComTask.ActControllerItemNum]);

                        // (IsWaitReceive用)結果の保管、文字化も実施
                        ModbusSetResult(m_Modbus.Result);

                        // 通信異常状態の更新
                        ModbusRenewState();

                        // 制御系プロセス更新用
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressComCount;
                    }
                }
                else
                {
                    // 処理対象チャンネルが無いので、この場合は進捗情報だけ加算しておく。
                    if (m_Vc.ComTask[m_ActTaskNum] != null)
                    {
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                    }
                }
            }
            // After the ordered pass the flag and position are reset so ModbusWriteLoop can sweep
            // the whole window for cells still pending. Cells sent above are already marked
            // finished and are skipped there.
            m_IsActTask = true;
            m_ComTask.ActItemNum = m_ComTask.ItemNumTop;
            m_ComTask.ActChNum = m_ComTask.ChNumTop;
            ModbusWriteLoop();
        }


        /// <summary>
        /// Modbusの数値を格納する配列にデータを格納する。
        /// </summary>
        /// <param name="dataNum">処理中レジスタ番号</param>
        /// <returns>処理中レジスタ番号</returns>
        private int ModbusToValue(int dataNum)
        {
            double value;
            // Turns ActData.Str into register words at dataNum. Decimal text is scaled to an
            // integer by the decimal point and hex text is read by HexToVal. 32-bit modes fill two
            // slots and return the index of the second.
            switch (m_ComTask.ActData.DispInfo1)
            {
                // uint16型の範囲の整数値にして書き込む（負数は2の補数で書く。）
                // 小数点位置に応じて整数化処理（10倍して書く等）してから送信する。
                case 0:
                case 2:
                case 3:
                default:
                    // 文字列から数値を取得
                    double.TryParse(m_ComTask.ActData.Str, out value);

                    // A string that does not parse leaves value at 0, so 0 is written. "12.3" with
                    // decimal point 1 becomes 123.
                    int decimalPoint = GetDecimalPointModbus(dataNum);
                    switch (decimalPoint)
                    {
                        // 書き込むためのデータ型にする為に処理を行う。
                        case 1:
                            value *= 10;
                            break;
                        case 2:
                            value *= 100;
                            break;
                        case 3:
                            value *= 1000;
                            break;
                        case 4:
                            value *= 10000;
                            break;
                        case 0:
                        default:
                            break;
                    }
                    break;

                // HEXはその形のまま書く
                case 1:
                    value = HexToVal(m_ComTask.ActData.Str);
                    break;
            }


            switch (GetModbusWordMode())
            {
                case 0:
                default:
                    // Mode 0 stores the scaled value unchanged in the single slot.
                    m_Modbus.Val[dataNum] = (float)value;
                    break;
                case 1:
                    // 上位ワードの場合で、実データを確保していれば、下位を足す
                    if (dataNum < m_Modbus.DataLen - 1)
                    {
                        // Mode 1 writes the upper 16 bits first: 100000 (0x000186A0) becomes
                        // 0x0001 followed by 0x86A0.
                        m_Modbus.Val[dataNum] = (float)(((uint)value & 0xffff0000) >> 16);
                        ++dataNum;
                        m_Modbus.Val[dataNum] = (float)((uint)value & 0xffff);
                    }
                    else
                    {
                        // 実データが無い場合には、上位側へだけセットする
                        m_Modbus.Val[dataNum] = (float)value;
                    }
                    break;
                case 2:
                    // 下位ワードの場合で、実データを確保していれば、上位を足す
                    if (dataNum < m_Modbus.DataLen - 1)
                    {
                        // Mode 2 writes the lower word first: 100000 becomes 0x86A0 followed by
                        // 0x0001.
                        m_Modbus.Val[dataNum] = (float)((uint)value & 0xffff);
                        ++dataNum;
                        m_Modbus.Val[dataNum] = (float)(((uint)value & 0xffff0000) >> 16);
                    }
                    else
                    {
                        // 実データが無い場合には、上位側へだけセットする
                        m_Modbus.Val[dataNum] = (float)value;
                    }
                    break;
            }
            return dataNum;
        }

        /// <summary>
        /// Modbus通信用にデータセグメントを取得する。
        /// </summary>
        private void GetModbusRegisterLinkStd()
        {
            // ModbusWordModeの意味
            // 0が指定された場合：動的隣接被り（16ビット/Wordデータと隣接して結合する）
            // 1が指定された場合：静的隣接被り（32ビット/Wordデータと隣接して結合する、上位Wordの場合）
            // 2が指定された場合：静的隣接被り（32ビット/Wordデータと隣接して結合する、下位Wordの場合）

            int itemNum, modelNo, chNum, next, ch;
            // Builds one request that starts at the current cell: slot 0 holds it, plus slot 1 in
            // 32-bit modes, and further cells are appended while their registers follow without a
            // gap. With IncludeChNumMax 0 the grouping runs over consecutive items on the same
            // channel; otherwise it runs over consecutive channels of the same item.
            m_ModbusRegisterLink[0].Item = itemNum = m_ComTask.ActItemNum;
            modelNo = m_Vc.ModelNo[itemNum];
            m_ModbusRegisterLink[0].Ch = chNum = m_ComTask.ActChNum;
            ch  = chNum;
            next = 1; // Next処理やFor処理に対して非常に大きな制限があるためNextが表す値の変更は慎重に。

            // 上位・下位なら1・2(On)セット、それ以外ならパス
            switch (GetModbusWordMode())
            {
                case 1:
                case 2:
                    m_ModbusRegisterLink[next].Item = itemNum;
                    m_ModbusRegisterLink[next].Ch = ch; ++next;
                    break;

                case 0:
                default:
                    break;
            }

            // 連続データを++しWordにセットしていく。IncludeChNumMaxはアクセスで使わない時には0になる
            if (m_ComTask.ActCType.IncludeChNumMax == 0)
            {
                // Item-direction grouping. The next item joins only if it is inside the window and
                // has the same model. It must have data with a controller item and be online
                // unless mask bit 1 or 2 is set. It must also be enabled and unfinished, pass the
                // mask, and have a ValId equal to the next register number i.
                ++itemNum;
                // i runs from ValId+1 to ValId+124, so in mode 0 a request holds at most 125
                // registers, matching the link array's size.
                for (ushort i = (ushort)(m_Modbus.ValId + 1); i < (uint)(m_Modbus.ValId + MODBUS_FUNC03_DATALENGTH); i++)
                {
                    if (m_ItemNumEnd < itemNum)
                    {
                        break;
                    }

                    // The group ends at the first item of another model, because modelNo selects
                    // the DispCh row used for the ValId comparison.
                    if (modelNo != m_Vc.ModelNo[itemNum])
                    {
                        break;
                    }

                    // A missing cell, or one without a controller item, ends the group.
                    if (m_Vc.Data[itemNum, chNum] == null || m_Vc.Data[itemNum, chNum].ControllerItemNum == -1)
                    {
                        break;
                    }

                    // オンラインでないものはDataの中身が古いので対象にしない
                    if ( (m_Vc.IsItemNameOnline[itemNum] == false)
                        && ((m_ComTask.ProcAttribMask & 2) != 2)
                        && ((m_ComTask.ProcAttribMask & 1) != 1))
                    {
                        break;
                    }
                    // 対象機器が有効でないまたは、表示データが有効でない（計算式エラーがある場合等に起こる）時
                    if (!(m_ComTask.ActCType.IsEnable[m_Vc.Data[itemNum, chNum].ControllerItemNum]
                        && m_Vc.Data[itemNum, chNum].IsEnable && !m_IsFinished[itemNum - m_ComTask.ItemNumTop, chNum - m_ComTask.ChNumTop]))
                    {
                        // Unsupported controller items, disabled display data and cells already
                        // finished in this run all end the group, so no cell is grouped a second
                        // time.
                        break;
                    }

                    // プロセスアトリビュートのチェック
                    if (m_ComTask.ProcAttribMask != 0 && m_ComTask.ProcAttribMask != int.MaxValue)
                    {
                        if ((m_Vc.Data[itemNum, chNum].ProcAttrib & m_ComTask.ProcAttribMask) == 0)
                        {
                            break;
                        }
                    }

                    // レジスタ番号が連続していなければ終了
                    if (i != m_Vc.DispCh[modelNo, chNum].CType.ValId[m_Vc.Data[itemNum, chNum].ControllerItemNum])
                    {
                        // A request at 0x100 accepts the next item only if its ValId is 0x101,
                        // then 0x102, and so on; the first gap ends the request.
                        break;
                    }
                    // In a write task, a neighbour without a pending write ends the block, because
                    // every grouped cell is sent in the same request.
                    if (m_ComTask.IsWrite && !m_Vc.Data[itemNum, chNum].IsWrite)
                    {
                        break;
                    }

                    m_ModbusRegisterLink[next].Item = itemNum;
                    m_ModbusRegisterLink[next].Ch = ch;
                    ++next;
                    ++itemNum;

                    switch (GetModbusWordMode())
                    {
                        case 1:
                        case 2:
                            // In 32-bit modes the second word takes the following slot and
                            // register, so i is advanced once more.
                            m_ModbusRegisterLink[next].Item = itemNum;
                            m_ModbusRegisterLink[next].Ch = ch; ++next;
                            ++i;
                            break;

                        case 0:
                        default:
                            break;
                    }
                }
            }
            else
            {
                // ValIDをキャッシュしておいて、ValIDの重複を防ぐ
                ushort preValId = m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum];
                // Channel-direction grouping. Later channels of the same item join while they are
                // in range, online, enabled and unfinished, pass the mask, are writable when
                // writing, share the first cell's address and have the same ValId. preValId holds
                // the first cell's ValId for that comparison.
                ++ch;
                bool isChMax = false;
                // In this branch i is not compared with any register; it only limits the number of
                // iterations.
                for (ushort i = (ushort)(m_Modbus.ValId + 1); i < (uint)(m_Modbus.ValId + MODBUS_FUNC03_DATALENGTH); i++)
                {
                    // Stops after m_ChNumEnd; itemNum does not change in this branch.
                    if (m_ChNumEnd < ch)
                    {
                        break;
                    }
                    if (m_Vc.Data[itemNum, ch] == null || m_Vc.Data[itemNum, ch].ControllerItemNum == -1)
                    {
                        break;
                    }
                    // オンラインでないものはDataの中身が古いので対象にしない
                    if (m_Vc.IsDispChOnline[modelNo, ch] == false
                        && ((m_ComTask.ProcAttribMask & 2) != 2)
                        && ((m_ComTask.ProcAttribMask & 1) != 1))
                    {
                        break;
                    }
                    if (!(m_Vc.Data[itemNum, ch].IsEnable && !m_IsFinished[itemNum - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop]))
                    {
                        break;
                    }

                    // プロセスアトリビュートのチェック
                    if (m_ComTask.ProcAttribMask != 0 && m_ComTask.ProcAttribMask != int.MaxValue)
                    {
                        if ((m_Vc.Data[itemNum, ch].ProcAttrib & m_ComTask.ProcAttribMask) == 0)
                        {
                            break;
                        }
                    }

                    // ValIdが異なる場合は終了
                    if (preValId != m_Vc.DispCh[modelNo, ch].CType.ValId[m_Vc.Data[itemNum, ch].ControllerItemNum])
                    {
                        break;
                    }
                    if (m_ComTask.IsWrite && !m_Vc.Data[itemNum, ch].IsWrite)
                    {
                        break;
                    }

                    // アドレスが異なる場合は終了
                    if (m_Vc.DispCh[modelNo, ch].ControllerAddress != m_ComTask.ActAddress)
                    {
                        break;
                    }
                    // Once a channel's ControllerCh reaches the item's ChDataLength, that channel
                    // and each later one the loop reaches are marked finished instead of joining
                    // the request. This matches the ChDataLength check in the loops.
                    if (isChMax == false && m_ComTask.ActCType.ChDataLength[m_ComTask.ActControllerItemNum] <= m_Vc.DispCh[modelNo, ch].ControllerCh)
                    {
                        isChMax = true;
                    }
                    if (isChMax == false)
                    {
                        m_ModbusRegisterLink[next].Item = itemNum;
                        m_ModbusRegisterLink[next].Ch = ch;
                        ++next;
                        switch (GetModbusWordMode())
                        {
                            // 現状使っていないが上位下位のサポートはしておく

                            case 1:
                            case 2:
                                m_ModbusRegisterLink[next].Item = itemNum;
                                m_ModbusRegisterLink[next].Ch = ch;
                                ++next;
                                ++i;
                                break;

                            case 0:
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // The finished mark keeps these channels out of later searches in this
                        // run.
                        m_IsFinished[itemNum - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop] = true;
                    }
                    ++ch;
                }
            }

            // The request length equals the number of slots filled.
            m_RegisterLen = next;
        }


        /// <summary>
        /// Modbus通信用にセグメントを取得する（一括書込み）。
        /// </summary>
        private void GetModbusRegisterLinkWriteAll()
        {
            // ModbusWordModeの意味
            // 0が指定された場合：動的隣接被り（16ビット/Wordデータと隣接して結合する）
            // 1が指定された場合：静的隣接被り（32ビット/Wordデータと隣接して結合する、上位Wordの場合）
            // 2が指定された場合：静的隣接被り（32ビット/Wordデータと隣接して結合する、下位Wordの場合）

            int itemNum, modelNo, chNum, next, ch;
            // Same grouping as GetModbusRegisterLinkStd with three differences. The window is 123
            // registers for the write request. Offline cells are allowed only with mask bit 1.
            // Along items, each next item must also come later in the channel's WriteOrderList.
            m_ModbusRegisterLink[0].Item = itemNum = m_ComTask.ActItemNum;
            modelNo = m_Vc.ModelNo[itemNum];
            m_ModbusRegisterLink[0].Ch = chNum = m_ComTask.ActChNum;
            ch  = chNum;
            next = 1; // Next処理やFor処理に対して非常に大きな制限があるためNextが表す値の変更は慎重に。

            // 上位・下位なら1・2(On)セット、それ以外ならパス
            switch (GetModbusWordMode())
            {
                case 1:
                case 2:
                    m_ModbusRegisterLink[next].Item = itemNum;
                    m_ModbusRegisterLink[next].Ch = ch; ++next;
                    break;

                case 0:
                default:
                    break;
            }

            // 連続データを++しWordにセットしていく。IncludeChNumMaxはアクセスで使わない時には0になる
            if (m_ComTask.ActCType.IncludeChNumMax == 0)
            {
                ++itemNum;
                // i runs from ValId+1 to ValId+122, so in mode 0 a write request holds at most 123
                // registers.
                for (ushort i = (ushort)(m_Modbus.ValId + 1); i < (uint)(m_Modbus.ValId + MODBUS_FUNC10_DATALENGTH); i++)
                {
                    // m_IsInWriteOrder, set by GetDataInfoWriteOrder, ends item-direction grouping
                    // at this first check.
                    if (m_IsInWriteOrder || m_ItemNumEnd < itemNum)
                    {
                        break;
                    }

                    if (modelNo != m_Vc.ModelNo[itemNum])
                    {
                        break;
                    }

                    if (m_Vc.Data[itemNum, chNum] == null || m_Vc.Data[itemNum, chNum].ControllerItemNum == -1)
                    {
                        break;
                    }

                    // オンラインでないものはDataの中身が古いので対象にしない
                    if ( (m_Vc.IsItemNameOnline[itemNum] == false)
                        && ((m_ComTask.ProcAttribMask & 1) != 1))
                    {
                        // Write-order grouping accepts offline items only with mask bit 1; bit 2
                        // does not apply here.
                        break;
                    }

                    // 対象機器が有効でないまたは、表示データが有効でない（計算式エラーがある場合等に起こる）時
                    if (!(m_ComTask.ActCType.IsEnable[m_Vc.Data[itemNum, chNum].ControllerItemNum]
                        && m_Vc.Data[itemNum, chNum].IsEnable && !m_IsFinished[itemNum - m_ComTask.ItemNumTop, chNum - m_ComTask.ChNumTop]))
                    {
                        break;
                    }

                    // プロセスアトリビュートのチェック
                    if (m_ComTask.ProcAttribMask != 0 && m_ComTask.ProcAttribMask != int.MaxValue)
                    {
                        if ((m_Vc.Data[itemNum, chNum].ProcAttrib & m_ComTask.ProcAttribMask) == 0)
                        {
                            break;
                        }
                    }

                    // レジスタ番号が連続していなければ終了
                    if (i != m_Vc.DispCh[modelNo, chNum].CType.ValId[m_Vc.Data[itemNum, chNum].ControllerItemNum])
                    {
                        break;
                    }
                    if (m_ComTask.IsWrite && !m_Vc.Data[itemNum, chNum].IsWrite)
                    {
                        break;
                    }

                    // 書込み順で処理するために、現在処理対象にしているアイテム番号の書込み順が、直前送信アイテム番号の書込み順と等しいか、より前方であった場合には、処理を終了する。
                    if (m_ActWriteOrderNum < m_Vc.DispCh[modelNo, ch].CType.WriteOrderList.Length)
                    {
                        // Compares Array.IndexOf positions in WriteOrderList; a neighbour whose
                        // position is not greater than the previous item's ends the request, and
                        // so does one missing from the list (-1). With list {4, 2, 7}, controller
                        // item 7 may follow item 2, but item 4 may not.
                        if (Array.IndexOf(m_Vc.DispCh[modelNo, ch].CType.WriteOrderList, m_Vc.Data[itemNum, ch].ControllerItemNum)
                            <= Array.IndexOf(m_Vc.DispCh[modelNo, ch].CType.WriteOrderList, m_Vc.Data[itemNum - 1, ch].ControllerItemNum))
                        {
                            break;
                        }

                    }
                    else
                    {
                        // Once m_ActWriteOrderNum has reached the list length, no further items
                        // are added.
                        break;
                    }
                    // Each appended item also advances the write-order counter that
                    // GetDataInfoWriteOrder continues from.
                    m_ActWriteOrderNum++;

                    m_ModbusRegisterLink[next].Item = itemNum;
                    m_ModbusRegisterLink[next].Ch = ch;
                    ++next;
                    ++itemNum;

                    switch (GetModbusWordMode())
                    {
                        case 1:
                        case 2:
                            m_ModbusRegisterLink[next].Item = itemNum;
                            m_ModbusRegisterLink[next].Ch = ch; ++next;
                            ++i;
                            break;

                        case 0:
                        default:
                            break;
                    }
                }
            }
            else
            {
                // ValIDをキャッシュしておいて、ValIDの重複を防ぐ
                ushort preValId = m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum];
                ++ch;
                bool isChMax = false;
                // Bounded to 123 slots in the same way as the item branch; i is not compared with
                // any register here.
                for (ushort i = (ushort)(m_Modbus.ValId + 1); i < (uint)(m_Modbus.ValId + MODBUS_FUNC10_DATALENGTH); i++)
                {
                    if (m_ChNumEnd < ch)
                    {
                        break;
                    }
                    if (m_Vc.Data[itemNum, ch] == null || m_Vc.Data[itemNum, ch].ControllerItemNum == -1)
                    {
                        break;
                    }

                    // オンラインでないものはDataの中身が古いので対象にしない
                    if (m_Vc.IsDispChOnline[modelNo, ch] == false
                        && ((m_ComTask.ProcAttribMask & 1) != 1))
                    {
                        break;
                    }

                    // 対象機器が有効でないまたは、表示データが有効でない（計算式にエラーがある場合等に起こる）時
                    if (!(m_Vc.Data[itemNum, ch].IsEnable && !m_IsFinished[itemNum - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop]))
                    {
                        break;
                    }


                    // プロセスアトリビュートのチェック
                    if (m_ComTask.ProcAttribMask != 0 && m_ComTask.ProcAttribMask != int.MaxValue)
                    {
                        if ((m_Vc.Data[itemNum, ch].ProcAttrib & m_ComTask.ProcAttribMask) == 0)
                        {
                            break;
                        }
                    }

                    // ValIdが異なる場合は終了
                    if (preValId != m_Vc.DispCh[modelNo, ch].CType.ValId[m_Vc.Data[itemNum, ch].ControllerItemNum])
                    {
                        break;
                    }
                    if (m_ComTask.IsWrite && !m_Vc.Data[itemNum, ch].IsWrite)
                    {
                        break;
                    }

                    // アドレスが異なる場合は終了
                    if (m_Vc.DispCh[modelNo, ch].ControllerAddress != m_ComTask.ActAddress)
                    {
                        break;
                    }
                    if (isChMax == false && m_ComTask.ActCType.ChDataLength[m_ComTask.ActControllerItemNum] <= m_Vc.DispCh[modelNo, ch].ControllerCh)
                    {
                        isChMax = true;
                    }
                    if (isChMax == false)
                    {
                        m_ModbusRegisterLink[next].Item = itemNum;
                        m_ModbusRegisterLink[next].Ch = ch;
                        ++next;
                        switch (GetModbusWordMode())
                        {
                            // 現状使っていないが上位下位のサポートはしておく

                            case 1:
                            case 2:
                                m_ModbusRegisterLink[next].Item = itemNum;
                                m_ModbusRegisterLink[next].Ch = ch;
                                ++next;
                                ++i;
                                break;

                            case 0:
                            default:
                                break;
                        }
                    }
                    else
                    {
                        m_IsFinished[itemNum - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop] = true;
                    }
                    ++ch;
                }
            }

            m_RegisterLen = next;
        }


        /// <summary>
        /// Modbus通信本体処理からの通信結果を格納し、処理対象データの結果も格納する。
        /// </summary>
        /// <param name="result">通信本体処理より返答された通信結果</param>
        private void ModbusSetResult(int result)
        {
            // Maps the Modbus driver's code to the IV_COMM_RESULT_ codes; codes not listed pass
            // through unchanged.
            switch (result)
            {
                case P06Modbus1.CModbus1.RESULT_SUCCESS:
                    result = C.IV_COMM_RESULT_SUCCESS;
                    break;

                case P06Modbus1.CModbus1.RESULT_DEVICE_ERR:
                case P06Modbus1.CModbus1.RESULT_ITEM_NUM_ERR:
                case P06Modbus1.CModbus1.RESULT_PARAMETER_ERR:
                case P06Modbus1.CModbus1.RESULT_CH_NUM_ERR:
                case P06Modbus1.CModbus1.RESULT_WRITE_RANGE_ERR:
                    result = C.IV_COMM_RESULT_FORMAT;
                    break;

                case P06Modbus1.CModbus1.RESULT_SYSTEM_LOAD_ERR:
                case P06Modbus1.CModbus1.RESULT_BUSY_ERR:
                    result = C.IV_COMM_RESULT_CMDERR;
                    break;

                case P06Modbus1.CModbus1.RESULT_TIME_OUT:
                    // Timeouts are split by the port's last exception: EXCEPTION3_LINE gives
                    // IV_COMM_RESULT_LINE and anything else IV_COMM_RESULT_TIMEOUT.
                    if (m_Vc.Com.Stat.Exception == P04Com1.CStat.EXCEPTION3_LINE)
                    {
                        result = C.IV_COMM_RESULT_LINE;
                    }
                    else
                    {
                        result = C.IV_COMM_RESULT_TIMEOUT;
                    }
                    break;

                case P06Modbus1.CModbus1.RESULT_EOT_DATA:
                    // RESULT_EOT_DATA is split the same way, into a send failure when the
                    // exception is EXCEPTION4_SEND and a receive failure otherwise.
                    if (m_Vc.Com.Stat.Exception == P04Com1.CStat.EXCEPTION4_SEND)
                    {
                        result = C.IV_COMM_RESULT_SEND;
                    }
                    else
                    {
                        result = C.IV_COMM_RESULT_RECEIVE;
                    }
                    break;

                case P06Modbus1.CModbus1.RESULT_CHECK_ERR:
                    result = C.IV_COMM_RESULT_CSUM;
                    break;
                default:
                    break;
            }
            // The mapped code goes to the current cell, to the working task (which TaskProc copies
            // back), to ErrorStatus and to every cell of the request through the link slots.
            m_ComTask.ActData.Result = result;
            m_ComTask.Result = result;
            ErrorStatus = result;
            for (int i = 0; i < m_RegisterLen; i++)
            {
                m_Vc.Data[m_ModbusRegisterLink[i].Item, m_ModbusRegisterLink[i].Ch].Result = result;
            }
        }


        /// <summary>
        /// 16進数文字列整数値を返す処理。
        /// </summary>
        /// <param name="str">16進数文字列</param>
        /// <returns>整数値</returns>
        public ushort HexToVal(string str)
        {
            // Reads up to the last four characters from the right and stops at the first non-hex
            // character. "1A2F" gives 0x1A2F (6703), "12345" gives 0x2345, "G1" gives 1 and ""
            // gives 0.
            byte[] c = Encoding.ASCII.GetBytes(str);
            ushort v = 0;

            // 下位桁から最大4桁を変換する（16進数以外の文字で終了する）
            int len = c.Length;
            for (int i = 0; i < 4; i++)
            {
                if (len <= i)
                {
                    break;
                }
                int d = c[len - 1 - i];
                if ('0' <= d && d <= '9')
                {
                    // m_Add[i] is 16 to the power i, the place value of the i-th digit from the
                    // right; upper and lower case letters count the same.
                    d = (d - '0') * m_Add[i];
                }
                else if ('A' <= d && d <= 'F')
                {
                    d = (d - 'A' + 0x0A) * m_Add[i];
                }
                else if ('a' <= d && d <= 'f')
                {
                    d = (d - 'a' + 0x0A) * m_Add[i];
                }
                else
                {
                    break;
                }
                // With at most four digits the sum cannot pass 0xFFFF, so it fits the ushort.
                v += (ushort)d;
            }
            return v;
        }



        /// <summary>
        /// 小数点位置を分かり易い形に畳み込む
        /// </summary>
        /// <param name="dataNum">処理対象のレジスタ番号</param>
        /// <returns>小数点以下桁数</returns>
        private int GetDecimalPointModbus(int dataNum)
        {
            // Values below 10000 are the number of decimals. Values of 10000 or more name a
            // controller item (value - 10000) whose display data holds the decimals as text, read
            // on the register slot's channel. For 10005 with DispItemNum[5] = 12, Data[12, ch].Str
            // "2" gives 2.
            int dp = m_ComTask.ActData.DecimalPoint;
            if (10000 <= dp)
            {
                int dpIndex = dp - 10000;
                if (m_ComTask.ActCType.DispItemNum[dpIndex] != -1)
                {
                    // int.TryParse sets dp to 0 when the text is not a number.
                    int.TryParse(m_Vc.Data[m_ComTask.ActCType.DispItemNum[dpIndex], m_ModbusRegisterLink[dataNum].Ch].Str, out dp);
                }
                else
                {
                    dp = 0;
                }
            }
            return dp;
        }


        /// <summary>
        /// 通信状態を更新する。
        /// </summary>
        private void ModbusRenewState()
        {
            Boolean isError = false;
            string str = "";

            // A failure counts as an error only when the driver returns a non-empty message for
            // it; with an empty message the matching status entries are cleared as on success.
            if (m_Modbus.Result != P06Modbus1.CModbus1.RESULT_SUCCESS)
            {
                str = P06Modbus1.CModbus1.GetComResultMessage(
                    m_Vc.Com.DispLocate, m_Modbus.Result, m_Modbus.ExtResult);
                if (str != "")
                {
                    isError = true;
                }
            }

            if (isError)
            {
                // ErrorCounter rises once per failed request, after all retries, because this
                // method runs once per request.
                m_Vc.ErrorCounter++;
            }
            for (int i = 0; i < m_Vc.CStat.Count; i++)
            {
                // On error, only the first CStat entry with this address receives the result and a
                // log record; on success, every entry with this address is cleared.
                if (m_ComTask.ActAddress == m_Vc.CStat[i].Address)
                {
                    if (isError)
                    {
                        // The record takes copies of the port's send and receive buffers and
                        // lengths. It is appended both to the port's error log and to the log
                        // file.
                        P04Com1.CErrorLog.CRecord record = new P04Com1.CErrorLog.CRecord(m_Vc.Com.BufferSize);
                        m_Vc.CStat[i].ComResult = record.Result = m_Modbus.Result;
                        m_Vc.CStat[i].ComExtResult = record.ExtResult = m_Modbus.ExtResult;
                        m_Vc.CStat[i].ResultMessage = record.ResultMessage = str;
                        record.Address = m_ComTask.ActAddress;
                        m_Vc.Com.SendBuffer.CopyTo(record.SendBuffer, 0);
                        m_Vc.Com.RecBuffer.CopyTo(record.RecBuffer, 0);
                        record.SendLength = m_Vc.Com.SendLength;
                        record.RecLength = m_Vc.Com.RecLength;
                        m_Vc.Com.ErrorLog.Append(record);
                        m_Vc.LogCStat.AppendLogFile(record);
                        break;
                    }
                    else
                    {
                        m_Vc.CStat[i].ComResult = 0;
                        m_Vc.CStat[i].ComExtResult = 0;
                        m_Vc.CStat[i].ResultMessage = "";
                    }
                }
            }
        }


        /// <summary>
        /// ModbusTCP用メンバ初期化
        /// </summary>
        private void CComThreadModbusTcp()
        {
            m_ModbusTcpRegisterLen = 0;
            // MaxのFUNC03拡張サイズ分確保しておく、（FUNC10拡張時はもっと小さくなるが、利用しない為。）
            m_ModbusTcpRegisterLink = new CModbusTcpRegisterLink[MODBUS_FUNC03_DATALENGTH];
        }


        /// <summary>
        /// ModbusTCP制御対象通信処理。
        /// </summary>
        private void ModbusTcpMain()
        {
            // Mirrors ModbusMain for the TCP driver, with its own link array and the same split
            // into read, write-order and write loops.
            if (m_ModbusTcpRegisterLink[0] == null)
            {
                for (int i = 0; i < MODBUS_FUNC03_DATALENGTH; i++)
                {
                    m_ModbusTcpRegisterLink[i] = new CModbusTcpRegisterLink();
                }
            }
            // データ取得完了状態の初期化
            for (int i = 0; i < m_ComTask.ItemNumLen; i++)
            {
                for (int j = 0; j < m_ComTask.ChNumLen; j++)
                {
                    m_IsFinished[i, j] = false;
                }
            }

            // タスク種類によって処理を分割する
            if (m_ComTask.IsWrite == false)
            {
                // 読み出し制御
                ModbusTcpReadLoop();
            }
            else
            {
                if (m_ComTask.IsWrite == true && m_ComTask.IsLoop == false && (m_ComTask.ProcAttribMask & 1) == 1)
                {
                    // スケジュールに関わらず書込める状態で書込み順に全ての値を送信する
                    ModbusTcpWriteAll();
                }
                else
                {
                    // ループ、有効／無効を確認した上で値の送信を行う
                    ModbusTcpWriteLoop();
                }
            }
        }


        /// <summary>
        /// ModbusTCPデータ読み出しのコマンド送信＆応答受信ループ。
        /// </summary>
        private void ModbusTcpReadLoop()
        {
            int modelNo;

            // Same pass structure as ModbusReadLoop. The TCP driver is called with a wait of 0 and
            // without the send-interval sleep, and retries follow TcpIp1.Set.RetryCount.
            while (m_Vc.IsActCom && m_IsActTask == true)
            {
                modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

                if (m_IsWaitSuspend == true)
                {
                    break;
                }

                m_Vc.ComTask[m_ActTaskNum].IsWaitReceive = true;

                // 処理対象チャンネルを探し、処理データ情報を構築する。
                bool isData = GetDataInfo();
                modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

                // 複数Chリードの必要性確認
                if (isData == true)
                {
                    if (m_ComTask.ActCType.ChDataLength[m_ComTask.ActControllerItemNum]
                        <= m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh)
                    {
                        isData = false;
                    }
                }

                // 処理対象Chを処理対象状態とする
                if (isData == true)
                {
                    // 処理対象チャンネルがあるので、通信要求を開始する
                    m_ModbusTcp.Address = m_ComTask.ActAddress = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerAddress;
                    switch (m_ComTask.ActCType.ModbusWordMode[m_ComTask.ActControllerItemNum])
                    {
                        case 0:
                        default:
                            m_ModbusTcp.ValId = (ushort)(m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum] + m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh);
                            break;

                        case 1:
                        case 2:
                            m_ModbusTcp.ValId = (ushort)(m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum]
                                + m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh * 2);
                            break;
                    }

                    // Fills m_ModbusTcpRegisterLink and m_ModbusTcpRegisterLen using the same
                    // grouping rules as the serial path.
                    GetModbusTcpRegisterLinkStd();
                    m_ModbusTcp.DataLen = m_ModbusTcpRegisterLen;

                    m_ModbusTcp.ReadData(0);

                    // リトライが有効ならば実行する
                    for (int i = m_Vc.TcpIp1.Set.RetryCount; 0 < i; i--)
                    {
                        // Success is tested against the serial Modbus driver's RESULT_SUCCESS
                        // constant, here and in the other TCP methods.
                        if (m_ModbusTcp.Result == P06Modbus1.CModbus1.RESULT_SUCCESS)
                        {
                            break;
                        }
                        // TCP retries follow immediately, with no interval between attempts.
                        m_ModbusTcp.ReadData(0);
                    }

                    // 制御系プロセス更新用
                    ++m_Vc.ComTask[m_ActTaskNum].ProgressComCount;

                    if (m_ModbusTcp.Result == P06Modbus1.CModbus1.RESULT_SUCCESS)
                    {
                        for (int i = 0; i < m_ModbusTcp.DataLen; i++)
                        {
                            int item = m_ModbusTcpRegisterLink[i].Item;
                            int ch = m_ModbusTcpRegisterLink[i].Ch;
                            m_ComTask.ActData = m_Vc.Data[item, ch];

                            if (m_ComTask.ActData.IsActWriteData == false)
                            {
                                // Returns the last consumed index, as ModbusToString does, so
                                // 32-bit values skip their second slot.
                                i = ModbusTcpToString(i);
                            }

                            m_IsFinished[item - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop] = true;
                            if (m_Vc.ComTask[m_ActTaskNum] != null)
                            {
                                ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                            }
                            if (m_ChNumEnd < m_ComTask.ActChNum)
                            {
                                break;
                            }
                        }
                    }

                    // (IsWaitReceive用)結果の保管、文字化も実施
                    ModbusTcpSetResult(m_ModbusTcp.Result);

                    // 通信異常状態の更新
                    ModbusTcpRenewState();

                }
                else
                {
                    // 処理対象チャンネルが無いので、この場合は進捗情報だけ加算しておく。
                    if (m_Vc.ComTask[m_ActTaskNum] != null)
                    {
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                    }
                }

                // One channel forward per pass, then IsActTask decides whether to change item or
                // end.
                ++m_ComTask.ActChNum;	// アクティブ項目（文字化されているレジスタ）を加算してループ
                m_IsActTask = IsActTask(m_IsActTask);

                m_Vc.ComTask[m_ActTaskNum].IsWaitReceive = false;
            }
        }


        /// <summary>
        /// ModbusTCP通信文字列を格納する処理。
        /// </summary>
        /// <param name="dataNum">処理中レジスタ番号</param>
        /// <returns>処理中レジスタ番号</returns>
        private int ModbusTcpToString(int dataNum)
        {
            // Same conversion as ModbusToString, reading the TCP driver's Val buffer and using the
            // TCP decimal-point lookup.
            double value = m_ModbusTcp.Val[dataNum];

            switch (GetModbusWordMode())
            {
                case 0:
                default:
                    break;
                case 1:
                    // 上位ワードの場合で実データを確保していれば、下位を足す
                    if (dataNum < m_ModbusTcp.DataLen - 1)
                    {
                        // Words 0xFFFF and 0xFFFE in mode 1 give 0xFFFFFFFE, which the sign step
                        // below shows as -2.
                        value = (uint)value << 16 | (uint)m_ModbusTcp.Val[dataNum + 1];
                    }
                    break;
                case 2:
                    // 下位ワードの場合で実データを確保していれば、上位を足す
                    if (dataNum < m_ModbusTcp.DataLen - 1)
                    {
                        value = (uint)m_ModbusTcp.Val[dataNum + 1] << 16 | (uint)value;
                    }
                    break;
            }


            switch (m_ComTask.ActData.DispInfo1)
            {
                case 0:
                case 2:
                case 3:
                default:
                    int decimalPoint;
                    switch (GetModbusWordMode())
                    {
                        case 0:
                        default:
                            // 16ビット変数として取られていて、負数が入力された場合には、32767以上になるので、符号処理を付けて、整合させる
                            if (0x7fff < (ushort)value)
                            {
                                value = (short)(ushort)value;
                            }
                            decimalPoint = GetDecimalPointModbusTcp(dataNum);
                            break;

                        case 1:
                        case 2:
                            // 32ビット変数の負数を符号付きに変換する
                            if (0x7fffffff < (uint)value)
                            {
                                value = (int)(uint)value;
                            }
                            decimalPoint = GetDecimalPointModbusTcp(dataNum);
                            if (dataNum < m_ModbusTcp.DataLen - 1)
                            {
                                ++dataNum; // 2Word分進める
                            }
                            break;
                    }

                    switch (decimalPoint)
                    {
                        case 0:
                        default:
                            m_ComTask.ActData.Str = value.ToString();
                            break;

                        case 1:
                            value /= 10;
                            m_ComTask.ActData.Str = value.ToString("f1");
                            break;
                        case 2:
                            value /= 100;
                            m_ComTask.ActData.Str = value.ToString("f2");
                            break;

                        case 3:
                            value /= 1000;
                            m_ComTask.ActData.Str = value.ToString("f3");
                            break;

                        case 4:
                            value /= 10000;
                            m_ComTask.ActData.Str = value.ToString("f4");
                            break;
                    }
                    break;

                case 1:

                    // 16進数する場合には、int型に変換する
                    int v = (int)value;
                    switch (GetModbusWordMode())
                    {
                        case 0:
                        default:
                            m_ComTask.ActData.Str = v.ToString("X4");
                            break;

                        case 1:
                        case 2:
                            m_ComTask.ActData.Str = v.ToString("X8");
                            break;
                    }
                    break;
            }
            return dataNum;
        }


        /// <summary>
        /// Modbusデータ書き込みのコマンド送信＆応答受信ループ。
        /// </summary>
        private void ModbusTcpWriteLoop()
        {
            // Same as ModbusWriteLoop for the TCP driver, without the send interval before each
            // attempt; the per-item write wait is slept through TcpIp1.
            while (m_Vc.IsActCom && m_IsActTask == true)
            {
                if (m_IsWaitSuspend == true)
                {
                    break;
                }

                m_Vc.ComTask[m_ActTaskNum].IsWaitReceive = true;

                // 処理対象チャンネルを探し、処理データ情報を構築する。
                bool isData = GetDataInfo();
                int modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

                // 書き込み情報が既になくなった場合
                if (isData == true)
                {
                    if (m_ComTask.ActData.IsWrite == false)
                    {
                        isData = false;
                    }
                }

                if (isData == true)
                {
                    if (m_ComTask.ActCType.ChDataLength[m_ComTask.ActControllerItemNum]
                        <= m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh)
                    {
                        isData = false;
                    }
                }

                // 処理対象チャンネルがあるので、通信要求を開始する
                if (isData == true)
                {
                    m_ModbusTcp.Address = m_ComTask.ActAddress = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerAddress;
                    switch (m_ComTask.ActCType.ModbusWordMode[m_ComTask.ActControllerItemNum])
                    {
                        case 0:
                        default:
                            m_ModbusTcp.ValId = (ushort)(m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum] + m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh);
                            break;

                        case 1:
                        case 2:
                            m_ModbusTcp.ValId = (ushort)(m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum] + m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh * 2);
                            break;
                    }

                    GetModbusTcpRegisterLinkStd();
                    m_ModbusTcp.DataLen = m_ModbusTcpRegisterLen;

                    for (int i = 0; i < m_ModbusTcp.DataLen; i++)
                    {
                        int item = m_ModbusTcpRegisterLink[i].Item;
                        int ch = m_ModbusTcpRegisterLink[i].Ch;
                        m_ComTask.ActData = m_Vc.Data[item, ch];
                        // Each grouped cell is converted, loses its pending-write flag and is
                        // marked finished before the send, as in the serial write loop.
                        i = ModbusTcpToValue(i);
                        m_ComTask.ActData.IsActWriteData = false;
                        m_IsFinished[item - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop] = true;
                        if (m_Vc.ComTask[m_ActTaskNum] != null)
                        {
                            ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                        }
                    }
                    // One channel forward per pass here, and also in the else branch below.
                    ++m_ComTask.ActChNum;

                    // 有効かつモデル/Chが有効な値だったら
                    if (isData == true)
                    {
                        // A wait of 0 is passed to the TCP driver, where the serial path passes
                        // REC_WAIT_SLEEP_MSEC.
                        m_ModbusTcp.WriteData(0);

                        // リトライが有効ならば実行する
                        for (int i = m_Vc.TcpIp1.Set.RetryCount; 0 < i; i--)
                        {
                            if (m_ModbusTcp.Result == P06Modbus1.CModbus1.RESULT_SUCCESS)
                            {
                                break;
                            }
                            m_ModbusTcp.WriteData(0);
                        }

                        // 媒体や制御機器の状態によっては発生することがあるので、ここでウエイトする。
                        m_Vc.TcpIp1.ThreadSleep(m_ComTask.ActCType.WriteWaitTime[m_ComTask.ActControllerItemNum]);

                        // (IsWaitReceive用)結果の保管、文字化も実施
                        ModbusTcpSetResult(m_ModbusTcp.Result);


                        // 通信異常状態の更新
                        ModbusTcpRenewState();

                        // 制御系プロセス更新用
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressComCount;
                    }
                }
                else
                {
                    // 処理対象チャンネルが無いので、この場合は進捗情報だけ加算しておく。
                    ++m_ComTask.ActChNum;
                    if (m_Vc.ComTask[m_ActTaskNum] != null)
                    {
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                    }
                }
                m_IsActTask = IsActTask(m_IsActTask);

                m_Vc.ComTask[m_ActTaskNum].IsWaitReceive = false;
            }
        }


        /// <summary>
        /// Modbusデータ書き込みのコマンド送信＆応答受信ループ（書き込み順）。
        /// </summary>
        private void ModbusTcpWriteAll()
        {
            // Write-order pass for the TCP driver, followed by a full ModbusTcpWriteLoop sweep as
            // in ModbusWriteAll.
            while (m_Vc.IsActCom && m_IsActTask == true)
            {
                if (m_IsWaitSuspend == true)
                {
                    break;
                }

                // 処理対象チャンネルを探し、処理データ情報を構築する。
                bool isData = GetDataInfoWriteOrder();
                int modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

                // 書き込み情報が既になくなった場合
                if (isData == true)
                {
                    if (m_ComTask.ActData.IsWrite == false)
                    {
                        isData = false;
                    }
                }

                // 処理対象チャンネルがあるので、通信要求を開始する
                if (isData == true)
                {
                    m_ModbusTcp.Address = m_ComTask.ActAddress = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerAddress;
                    switch (m_ComTask.ActCType.ModbusWordMode[m_ComTask.ActControllerItemNum])
                    {
                        case 0:
                        default:
                            m_ModbusTcp.ValId = (ushort)(m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum] + m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh);
                            break;

                        case 1:
                        case 2:
                            m_ModbusTcp.ValId = (ushort)(m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum] + m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh * 2);
                            break;
                    }

                    GetModbusTcpRegisterLinkWriteAll();
                    m_ModbusTcp.DataLen = m_ModbusTcpRegisterLen;

                    for (int i = 0; i < m_ModbusTcp.DataLen; i++)
                    {
                        int item = m_ModbusTcpRegisterLink[i].Item;
                        int ch = m_ModbusTcpRegisterLink[i].Ch;
                        m_ComTask.ActData = m_Vc.Data[item, ch];
                        i = ModbusTcpToValue(i);
                        m_ComTask.ActData.IsActWriteData = false;
                        m_IsFinished[item - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop] = true;
                        if (m_Vc.ComTask[m_ActTaskNum] != null)
                        {
                            ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                        }
                    }

                    // 有効かつモデル/Chが有効な値だったら
                    if (isData == true)
                    {
                        m_ModbusTcp.WriteData(0);

                        // リトライが有効ならば実行する
                        for (int i = m_Vc.TcpIp1.Set.RetryCount; 0 < i; i--)
                        {
                            if (m_ModbusTcp.Result == P06Modbus1.CModbus1.RESULT_SUCCESS)
                            {
                                break;
                            }
                            m_ModbusTcp.WriteData(0);
                        }

                        // 媒体や制御機器の状態によっては発生することがあるので、ここでウエイトする。
                        m_Vc.TcpIp1.ThreadSleep(m_ComTask.ActCType.WriteWaitTime[m_ComTask.ActControllerItemNum]);

                        // (IsWaitReceive用)結果の保管、文字化も実施
                        ModbusTcpSetResult(m_ModbusTcp.Result);

                        // 通信異常状態の更新
                        ModbusTcpRenewState();

                        // 制御系プロセス更新用
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressComCount;
                    }
                }
                else
                {
                    // 処理対象チャンネルが無いので、この場合は進捗情報だけ加算しておく。
                    if (m_Vc.ComTask[m_ActTaskNum] != null)
                    {
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                    }
                }
            }
            // Resets the flag and position so the following sweep starts at the window's top;
            // cells already sent are marked finished and skipped.
            m_IsActTask = true;
            m_ComTask.ActItemNum = m_ComTask.ItemNumTop;
            m_ComTask.ActChNum = m_ComTask.ChNumTop;
            ModbusTcpWriteLoop();
        }


        /// <summary>
        /// Modbusの数値を格納する配列にデータを格納する。
        /// </summary>
        /// <param name="dataNum">処理中レジスタ番号</param>
        /// <returns>処理中レジスタ番号</returns>
        private int ModbusTcpToValue(int dataNum)
        {
            // Same conversion as ModbusToValue, storing into the TCP driver's Val buffer.
            double value;
            switch (m_ComTask.ActData.DispInfo1)
            {
                // uint16型の範囲の整数値にして書き込む（負数は2の補数で書く。）
                // 小数点位置に応じて整数化処理（10倍して書く等）してから送信する。
                case 0:
                case 2:
                case 3:
                default:
                    // 文字列から数値を取得
                    double.TryParse(m_ComTask.ActData.Str, out value);

                    int decimalPoint = GetDecimalPointModbusTcp(dataNum);
                    switch (decimalPoint)
                    {
                        // 書き込むためのデータ型にする為に処理を行う。
                        case 1:
                            value *= 10;
                            break;
                        case 2:
                            value *= 100;
                            break;
                        case 3:
                            value *= 1000;
                            break;
                        case 4:
                            value *= 10000;
                            break;
                        case 0:
                        default:
                            break;
                    }
                    break;

                // HEXはその形のまま書く
                case 1:
                    value = HexToVal(m_ComTask.ActData.Str);
                    break;
            }


            switch (GetModbusWordMode())
            {
                case 0:
                default:
                    m_ModbusTcp.Val[dataNum] = (float)value;
                    break;
                case 1:
                    // 上位ワードの場合で、実データを確保していれば、下位を足す
                    if (dataNum < m_ModbusTcp.DataLen - 1)
                    {
                        // Upper word in this slot and lower word in the next, the same split as
                        // the serial version.
                        m_ModbusTcp.Val[dataNum] = (float)(((uint)value & 0xffff0000) >> 16);
                        ++dataNum;
                        m_ModbusTcp.Val[dataNum] = (float)((uint)value & 0xffff);
                    }
                    else
                    {
                        // 実データが無い場合には、上位側へだけセットする
                        m_ModbusTcp.Val[dataNum] = (float)value;
                    }
                    break;
                case 2:
                    // 下位ワードの場合で、実データを確保していれば、上位を足す
                    if (dataNum < m_ModbusTcp.DataLen - 1)
                    {
                        m_ModbusTcp.Val[dataNum] = (float)((uint)value & 0xffff);
                        ++dataNum;
                        m_ModbusTcp.Val[dataNum] = (float)(((uint)value & 0xffff0000) >> 16);
                    }
                    else
                    {
                        // 実データが無い場合には、上位側へだけセットする
                        m_ModbusTcp.Val[dataNum] = (float)value;
                    }
                    break;
            }
            return dataNum;
        }

        /// <summary>
        /// Modbus通信用にデータセグメントを取得する。
        /// </summary>
        private void GetModbusTcpRegisterLinkStd()
        {
            // Same grouping rules as GetModbusRegisterLinkStd, filling the TCP link array and
            // m_ModbusTcpRegisterLen from the TCP driver's ValId.
            int itemNum, modelNo, chNum, next, ch;
            m_ModbusTcpRegisterLink[0].Item = itemNum = m_ComTask.ActItemNum;
            modelNo = m_Vc.ModelNo[itemNum];
            m_ModbusTcpRegisterLink[0].Ch = chNum = m_ComTask.ActChNum;
            ch  = chNum;
            next = 1; // Next処理やFor処理に対して非常に大きな制限があるためNextが表す値の変更は慎重に。

            // 上位・下位なら1・2(On)セット、それ以外ならパス
            switch (GetModbusWordMode())
            {
                case 1:
                case 2:
                    m_ModbusTcpRegisterLink[next].Item = itemNum;
                    m_ModbusTcpRegisterLink[next].Ch = ch;
                    ++next;
                    break;

                case 0:
                default:
                    break;
            }

            // 連続データを++しWordにセットしていく。IncludeChNumMaxはアクセスで使わない時には0になる
            if (m_ComTask.ActCType.IncludeChNumMax == 0)
            {
                ++itemNum;
                // i runs from ValId+1 to ValId+124, so in mode 0 a TCP read request also holds at
                // most 125 registers.
                for (ushort i = (ushort)(m_ModbusTcp.ValId + 1); i < (uint)(m_ModbusTcp.ValId + MODBUS_FUNC03_DATALENGTH); i++)
                {
                    if (m_ItemNumEnd < itemNum)
                    {
                        break;
                    }

                    if (modelNo != m_Vc.ModelNo[itemNum])
                    {
                        break;
                    }
                    // As in the RTU version, the cell is checked for null before reading
                    // ControllerItemNum.
                    if (m_Vc.Data[itemNum, chNum] == null || m_Vc.Data[itemNum, chNum].ControllerItemNum == -1)
                    {
                        break;
                    }

                    // オンラインでないものはDataの中身が古いので対象にしない
                    if ( (m_Vc.IsItemNameOnline[itemNum] == false)
                        && ((m_ComTask.ProcAttribMask & 2) != 2)
                        && ((m_ComTask.ProcAttribMask & 1) != 1))
                    {
                        break;
                    }
                    // 対象機器が有効でないまたは、表示データが有効でない（計算式エラーがある場合等に起こる）時
                    if (!(m_ComTask.ActCType.IsEnable[m_Vc.Data[itemNum, chNum].ControllerItemNum]
                        && m_Vc.Data[itemNum, chNum].IsEnable && !m_IsFinished[itemNum - m_ComTask.ItemNumTop, chNum - m_ComTask.ChNumTop]))
                    {
                        break;
                    }

                    // プロセスアトリビュートのチェック
                    if (m_ComTask.ProcAttribMask != 0 && m_ComTask.ProcAttribMask != int.MaxValue)
                    {
                        if ((m_Vc.Data[itemNum, chNum].ProcAttrib & m_ComTask.ProcAttribMask) == 0)
                        {
                            break;
                        }
                    }

                    // レジスタ番号が連続していなければ終了
                    if (i != m_Vc.DispCh[modelNo, chNum].CType.ValId[m_Vc.Data[itemNum, chNum].ControllerItemNum])
                    {
                        break;
                    }
                    if (m_ComTask.IsWrite && !m_Vc.Data[itemNum, chNum].IsWrite)
                    {
                        break;
                    }

                    m_ModbusTcpRegisterLink[next].Item = itemNum;
                    m_ModbusTcpRegisterLink[next].Ch = ch;
                    ++next;
                    ++itemNum;

                    switch (GetModbusWordMode())
                    {
                        case 1:
                        case 2:
                            m_ModbusTcpRegisterLink[next].Item = itemNum;
                            m_ModbusTcpRegisterLink[next].Ch = ch;
                            ++next;
                            ++i;
                            break;

                        case 0:
                        default:
                            break;
                    }
                }
            }
            else
            {
                // ValIDをキャッシュしておいて、ValIDの重複を防ぐ
                ushort preValId = m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum];
                ++ch;
                bool isChMax = false;
                for (ushort i = (ushort)(m_ModbusTcp.ValId + 1); i < (uint)(m_ModbusTcp.ValId + MODBUS_FUNC03_DATALENGTH); i++)
                {
                    if (m_ChNumEnd < ch)
                    {
                        break;
                    }
                    if (m_Vc.Data[itemNum, ch] == null || m_Vc.Data[itemNum, ch].ControllerItemNum == -1)
                    {
                        break;
                    }
                    // オンラインでないものはDataの中身が古いので対象にしない
                    if (m_Vc.IsDispChOnline[modelNo, ch] == false
                        && ((m_ComTask.ProcAttribMask & 2) != 2)
                        && ((m_ComTask.ProcAttribMask & 1) != 1))
                    {
                        break;
                    }
                    if (!(m_Vc.Data[itemNum, ch].IsEnable && !m_IsFinished[itemNum - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop]))
                    {
                        break;
                    }

                    // プロセスアトリビュートのチェック
                    if (m_ComTask.ProcAttribMask != 0 && m_ComTask.ProcAttribMask != int.MaxValue)
                    {
                        if ((m_Vc.Data[itemNum, ch].ProcAttrib & m_ComTask.ProcAttribMask) == 0)
                        {
                            break;
                        }
                    }

                    // ValIdが異なる場合は終了
                    if (preValId != m_Vc.DispCh[modelNo, ch].CType.ValId[m_Vc.Data[itemNum, ch].ControllerItemNum])
                    {
                        break;
                    }
                    if (m_ComTask.IsWrite && !m_Vc.Data[itemNum, ch].IsWrite)
                    {
                        break;
                    }

                    // アドレスが異なる場合は終了
                    if (m_Vc.DispCh[modelNo, ch].ControllerAddress != m_ComTask.ActAddress)
                    {
                        break;
                    }
                    if (isChMax == false && m_ComTask.ActCType.ChDataLength[m_ComTask.ActControllerItemNum] <= m_Vc.DispCh[modelNo, ch].ControllerCh)
                    {
                        isChMax = true;
                    }
                    if (isChMax == false)
                    {
                        m_ModbusTcpRegisterLink[next].Item = itemNum;
                        m_ModbusTcpRegisterLink[next].Ch = ch;
                        ++next;
                        switch (GetModbusWordMode())
                        {
                            // 現状使っていないが上位下位のサポートはしておく

                            case 1:
                            case 2:
                                m_ModbusTcpRegisterLink[next].Item = itemNum;
                                m_ModbusTcpRegisterLink[next].Ch = ch;
                                ++next;
                                ++i;
                                break;

                            case 0:
                            default:
                                break;
                        }
                    }
                    else
                    {
                        m_IsFinished[itemNum - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop] = true;
                    }
                    ++ch;
                }
            }

            m_ModbusTcpRegisterLen = next;
        }


        /// <summary>
        /// Modbus通信用にデータセグメントを取得する（一括書込み）。
        /// </summary>
        private void GetModbusTcpRegisterLinkWriteAll()
        {
            // Same as GetModbusRegisterLinkWriteAll for the TCP link array, including the
            // 123-register limit and the write-order rules.
            int itemNum, modelNo, chNum, next, ch;
            m_ModbusTcpRegisterLink[0].Item = itemNum = m_ComTask.ActItemNum;
            modelNo = m_Vc.ModelNo[itemNum];
            m_ModbusTcpRegisterLink[0].Ch = chNum = m_ComTask.ActChNum;
            ch  = chNum;
            next = 1; // Next処理やFor処理に対して非常に大きな制限があるためNextが表す値の変更は慎重に。

            // 上位・下位なら1・2(On)セット、それ以外ならパス
            switch (GetModbusWordMode())
            {
                case 1:
                case 2:
                    m_ModbusTcpRegisterLink[next].Item = itemNum;
                    m_ModbusTcpRegisterLink[next].Ch = ch;
                    ++next;
                    break;

                case 0:
                default:
                    break;
            }

            // 連続データを++しWordにセットしていく。IncludeChNumMaxはアクセスで使わない時には0になる
            if (m_ComTask.ActCType.IncludeChNumMax == 0)
            {
                ++itemNum;
                for (ushort i = (ushort)(m_ModbusTcp.ValId + 1); i < (uint)(m_ModbusTcp.ValId + MODBUS_FUNC10_DATALENGTH); i++)
                {
                    // m_IsInWriteOrder ends item-direction grouping here, as in the serial
                    // write-order method.
                    if (m_IsInWriteOrder || m_ItemNumEnd < itemNum)
                    {
                        break;
                    }

                    if (modelNo != m_Vc.ModelNo[itemNum])
                    {
                        break;
                    }

                    if (m_Vc.Data[itemNum, chNum] == null || m_Vc.Data[itemNum, chNum].ControllerItemNum == -1)
                    {
                        break;
                    }

                    // オンラインでないものはDataの中身が古いので対象にしない
                    if ((m_Vc.IsItemNameOnline[itemNum] == false) && ((m_ComTask.ProcAttribMask & 1) != 1))
                    {
                        break;
                    }

                    // 対象機器が有効でないまたは、表示データが有効でない（計算式エラーがある場合等に起こる）時
                    if (!(m_ComTask.ActCType.IsEnable[m_Vc.Data[itemNum, chNum].ControllerItemNum]
                        && m_Vc.Data[itemNum, chNum].IsEnable && !m_IsFinished[itemNum - m_ComTask.ItemNumTop, chNum - m_ComTask.ChNumTop]))
                    {
                        break;
                    }

                    // プロセスアトリビュートのチェック
                    if (m_ComTask.ProcAttribMask != 0 && m_ComTask.ProcAttribMask != int.MaxValue)
                    {
                        if ((m_Vc.Data[itemNum, chNum].ProcAttrib & m_ComTask.ProcAttribMask) == 0)
                        {
                            break;
                        }
                    }

                    // レジスタ番号が連続していなければ終了
                    if (i != m_Vc.DispCh[modelNo, chNum].CType.ValId[m_Vc.Data[itemNum, chNum].ControllerItemNum])
                    {
                        break;
                    }
                    if (m_ComTask.IsWrite && !m_Vc.Data[itemNum, chNum].IsWrite)
                    {
                        break;
                    }

                    // 書込み順で処理するために、現在処理対象にしているアイテム番号の書込み順が、直前送信アイテム番号の書込み順と等しいか、より前方であった場合には、処理を終了する。
                    if (m_ActWriteOrderNum < m_Vc.DispCh[modelNo, ch].CType.WriteOrderList.Length)
                    {
                        // The next item must sit later in WriteOrderList than the item before it;
                        // an equal, earlier or missing position ends the request.
                        if (Array.IndexOf(m_Vc.DispCh[modelNo, ch].CType.WriteOrderList, m_Vc.Data[itemNum, ch].ControllerItemNum)
                            <= Array.IndexOf(m_Vc.DispCh[modelNo, ch].CType.WriteOrderList, m_Vc.Data[itemNum - 1, ch].ControllerItemNum))
                        {
                            break;
                        }

                    }
                    else
                    {
                        break;
                    }
                    m_ActWriteOrderNum++;

                    m_ModbusTcpRegisterLink[next].Item = itemNum;
                    m_ModbusTcpRegisterLink[next].Ch = ch;
                    ++next;
                    ++itemNum;

                    switch (GetModbusWordMode())
                    {
                        case 1:
                        case 2:
                            m_ModbusTcpRegisterLink[next].Item = itemNum;
                            m_ModbusTcpRegisterLink[next].Ch = ch;
                            ++next;
                            ++i;
                            break;

                        case 0:
                        default:
                            break;
                    }
                }
            }
            else
            {
                // ValIDをキャッシュしておいて、ValIDの重複を防ぐ
                ushort preValId = m_ComTask.ActCType.ValId[m_ComTask.ActControllerItemNum];
                ++ch;
                bool isChMax = false;
                for (ushort i = (ushort)(m_ModbusTcp.ValId + 1); i < (uint)(m_ModbusTcp.ValId + MODBUS_FUNC10_DATALENGTH); i++)
                {
                    if (m_ChNumEnd < ch)
                    {
                        break;
                    }
                    if (m_Vc.Data[itemNum, ch] == null || m_Vc.Data[itemNum, ch].ControllerItemNum == -1)
                    {
                        break;
                    }

                    // オンラインでないものはDataの中身が古いので対象にしない
                    if (m_Vc.IsDispChOnline[modelNo, ch] == false
                        && ((m_ComTask.ProcAttribMask & 1) != 1))
                    {
                        break;
                    }

                    // 対象機器が有効でないまたは、表示データが有効でない（計算式にエラーがある場合等に起こる）時
                    if (!(m_Vc.Data[itemNum, ch].IsEnable && !m_IsFinished[itemNum - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop]))
                    {
                        break;
                    }


                    // プロセスアトリビュートのチェック
                    if (m_ComTask.ProcAttribMask != 0 && m_ComTask.ProcAttribMask != int.MaxValue)
                    {
                        if ((m_Vc.Data[itemNum, ch].ProcAttrib & m_ComTask.ProcAttribMask) == 0)
                        {
                            break;
                        }
                    }

                    // ValIdが異なる場合は終了
                    if (preValId != m_Vc.DispCh[modelNo, ch].CType.ValId[m_Vc.Data[itemNum, ch].ControllerItemNum])
                    {
                        break;
                    }
                    if (m_ComTask.IsWrite && !m_Vc.Data[itemNum, ch].IsWrite)
                    {
                        break;
                    }

                    // アドレスが異なる場合は終了
                    if (m_Vc.DispCh[modelNo, ch].ControllerAddress != m_ComTask.ActAddress)
                    {
                        break;
                    }
                    if (isChMax == false && m_ComTask.ActCType.ChDataLength[m_ComTask.ActControllerItemNum] <= m_Vc.DispCh[modelNo, ch].ControllerCh)
                    {
                        isChMax = true;
                    }
                    if (isChMax == false)
                    {
                        m_ModbusTcpRegisterLink[next].Item = itemNum;
                        m_ModbusTcpRegisterLink[next].Ch = ch;
                        ++next;
                        switch (GetModbusWordMode())
                        {
                            // 現状使っていないが上位下位のサポートはしておく

                            case 1:
                            case 2:
                                m_ModbusTcpRegisterLink[next].Item = itemNum;
                                m_ModbusTcpRegisterLink[next].Ch = ch;
                                ++next;
                                ++i;
                                break;

                            case 0:
                            default:
                                break;
                        }
                    }
                    else
                    {
                        m_IsFinished[itemNum - m_ComTask.ItemNumTop, ch - m_ComTask.ChNumTop] = true;
                    }
                    ++ch;
                }
            }

            m_ModbusTcpRegisterLen = next;
        }


        /// <summary>
        /// Modbus通信本体処理からの通信結果を格納し、処理対象データの結果も格納する。
        /// </summary>
        /// <param name="result">通信本体処理より返答された通信結果</param>
        private void ModbusTcpSetResult(int result)
        {
            // ModbusTCPはModbus独自のエラーは発生しない想定
            switch (result)
            {
                // The TCP mapping has no checksum or busy cases; those codes, like any other
                // unlisted code, pass through unchanged.
                case P06Modbus1.CModbus1.RESULT_SUCCESS:
                    result = C.IV_COMM_RESULT_SUCCESS;
                    break;

                case P12ModbusTcp1.CModbusTcp1.RESULT_DEVICE_ERR:
                case P12ModbusTcp1.CModbusTcp1.RESULT_ITEM_NUM_ERR:
                case P12ModbusTcp1.CModbusTcp1.RESULT_PARAMETER_ERR:
                case P12ModbusTcp1.CModbusTcp1.RESULT_CH_NUM_ERR:
                case P12ModbusTcp1.CModbusTcp1.RESULT_WRITE_RANGE_ERR:
                    result = C.IV_COMM_RESULT_FORMAT;
                    break;

                case P12ModbusTcp1.CModbusTcp1.RESULT_SYSTEM_LOAD_ERR:
                    result = C.IV_COMM_RESULT_CMDERR;
                    break;

                case P12ModbusTcp1.CModbusTcp1.RESULT_TIME_OUT:
                    if (m_Vc.TcpIp1.Stat.Exception == P04Com1.CStat.EXCEPTION3_LINE)
                    {
                        result = C.IV_COMM_RESULT_LINE;
                    }
                    else
                    {
                        result = C.IV_COMM_RESULT_TIMEOUT;
                    }
                    break;

                case P12ModbusTcp1.CModbusTcp1.RESULT_EOT_DATA:
                    if (m_Vc.TcpIp1.Stat.Exception == P04Com1.CStat.EXCEPTION4_SEND)
                    {
                        result = C.IV_COMM_RESULT_SEND;
                    }
                    else
                    {
                        result = C.IV_COMM_RESULT_RECEIVE;
                    }
                    break;
                default:
                    break;
            }
            // Stored in the cell, the task, ErrorStatus and every linked TCP cell, as in
            // ModbusSetResult.
            m_ComTask.ActData.Result = result;
            m_ComTask.Result = result;
            ErrorStatus = result;
            for (int i = 0; i < m_ModbusTcpRegisterLen; i++)
            {
                m_Vc.Data[m_ModbusTcpRegisterLink[i].Item, m_ModbusTcpRegisterLink[i].Ch].Result = result;
            }
        }

        /// <summary>
        /// 小数点位置を分かりやすい形にして返す。
        /// </summary>
        /// <param name="dataNum">処理対象のレジスタ番号</param>
        /// <returns>小数点以下桁数</returns>
        private int GetDecimalPointModbusTcp(int dataNum)
        {
            // Same lookup as GetDecimalPointModbus, taking the channel from the TCP link slot.
            int dp = m_ComTask.ActData.DecimalPoint;
            if (10000 <= dp)
            {
                int dpIndex = dp - 10000;
                if (m_ComTask.ActCType.DispItemNum[dpIndex] != -1)
                {
                    int.TryParse(m_Vc.Data[m_ComTask.ActCType.DispItemNum[dpIndex], m_ModbusTcpRegisterLink[dataNum].Ch].Str, out dp);
                }
                else
                {
                    dp = 0;
                }
            }
            return dp;
        }

        /// <summary>
        /// 通信状態を更新する。
        /// </summary>
        private void ModbusTcpRenewState()
        {
            // Same as ModbusRenewState, except that the record is created with a fixed size
            // argument of 1024, uses the TCP connection's buffers and is appended to
            // m_Vc.ErrorLog.
            Boolean isError = false;
            string str = "";

            if (m_ModbusTcp.Result != P06Modbus1.CModbus1.RESULT_SUCCESS)
            {
                str = P12ModbusTcp1.CModbusTcp1.GetComResultMessage(
                    m_Vc.TcpIp1.DispLocate, m_ModbusTcp.Result, m_ModbusTcp.ExtResult);
                if (str != "")
                {
                    isError = true;
                }
            }

            if (isError)
            {
                m_Vc.ErrorCounter++;
            }
            for (int i = 0; i < m_Vc.CStat.Count; i++)
            {
                if (m_ComTask.ActAddress == m_Vc.CStat[i].Address)
                {
                    if (isError)
                    {
                        P04Com1.CErrorLog.CRecord record = new P04Com1.CErrorLog.CRecord(1024);
                        m_Vc.CStat[i].ComResult = record.Result = m_ModbusTcp.Result;
                        m_Vc.CStat[i].ComExtResult = record.ExtResult = m_ModbusTcp.ExtResult;
                        m_Vc.CStat[i].ResultMessage = record.ResultMessage = str;
                        record.Address = m_ComTask.ActAddress;
                        m_Vc.TcpIp1.SendBuffer.CopyTo(record.SendBuffer, 0);
                        m_Vc.TcpIp1.RecBuffer.CopyTo(record.RecBuffer, 0);
                        record.SendLength = m_Vc.TcpIp1.SendLength;
                        record.RecLength = m_Vc.TcpIp1.RecLength;
                        m_Vc.ErrorLog.Append(record);
                        m_Vc.LogCStat.AppendLogFile(record);
                        break;
                    }
                    else
                    {
                        m_Vc.CStat[i].ComResult = 0;
                        m_Vc.CStat[i].ComExtResult = 0;
                        m_Vc.CStat[i].ResultMessage = "";
                    }
                }
            }
        }


        /// <summary>
        /// RKCCOM用メンバ初期化
        /// </summary>
        private void CComThreadLorbedexCom()
        {
            // Reset once here; every request sets it again before the send.
            m_SendChNumTop = 0;
        }


        /// <summary>
        /// RKCCOM制御対象通信処理。
        /// </summary>
        private void LorbedexComMain()
        {
            // データ取得完了状態の初期化
            for (int i = 0; i < m_ComTask.ItemNumLen; i++)
            {
                for (int j = 0; j < m_ComTask.ChNumLen; j++)
                {
                    m_IsFinished[i, j] = false;
                }
            }

            // タスク種類によって処理を分割する
            if (m_ComTask.IsWrite == false)
            {
                // 読み出し制御
                LorbedexComReadLoop();
            }
            else
            {
                // Same split as ModbusMain: a one-shot write with mask bit 1 runs the write-order
                // pass first. This protocol uses no link array; each request is described through
                // the driver's Str, WriteCh and DataLen fields.
                if (m_ComTask.IsWrite == true && m_ComTask.IsLoop == false && (m_ComTask.ProcAttribMask & 1) == 1)
                {
                    // スケジュールに関わらず書込める状態で書込み順に全ての値を送信する
                    LorbedexComWriteAll();
                }
                else
                {
                    // ループ、有効／無効を確認した上で値の送信を行う
                    LorbedexComWriteLoop();
                }
            }
        }


        /// <summary>
        /// RKCCOMデータ読み出しのコマンド送信＆応答受信ループ。
        /// </summary>
        private void LorbedexComReadLoop()
        {
            int modelNo;

            // One request per pass for the cell found by GetDataInfo. Unlike the Modbus loops, the
            // response is spread over channels by advancing ActChNum inside the pass, and
            // LorbedexComSetFinished consumes the remaining channels at the same address.
            while (m_Vc.IsActCom && m_IsActTask == true)
            {
                modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

                if (m_IsWaitSuspend == true)
                {
                    break;
                }

                m_Vc.ComTask[m_ActTaskNum].IsWaitReceive = true;

                // 処理対象チャンネルを探し、処理データ情報を構築する。
                bool isData = GetDataInfo();
                modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

                // 処理対象チャンネルがあるので、通信要求を開始する
                if (isData == true)
                {
                    // 処理対象Chを処理対象状態とする
                    m_ItemForIsFinished = m_ComTask.ActItemNum - m_ComTask.ItemNumTop;
                    // Offsets of the first cell in m_IsFinished; they advance one channel at a
                    // time as the response's channels are consumed.
                    m_ChForIsFinished = m_ComTask.ActChNum - m_ComTask.ChNumTop;

                    // 処理対象チャンネルがあるので、通信要求を開始する
                    m_LorbedexCom.Address = m_ComTask.ActAddress = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerAddress;
                    m_LorbedexCom.StrId = m_ComTask.ActCType.StrId[m_ComTask.ActControllerItemNum];
                    // The requested length is the first cell's controller channel plus the task's
                    // channel count: ControllerCh 2 with ChNumLen 4 gives 6.
                    m_LorbedexCom.DataLen = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh + m_ComTask.ChNumLen;
                    // Items without channel data are requested with LenCh 0; channel items use the
                    // type's ChLen, which the write paths also use as the digit count of channel
                    // numbers.
                    if (m_ComTask.ActCType.IsChData[m_ComTask.ActControllerItemNum] == false)
                    {
                        m_LorbedexCom.LenCh = 0;
                    }
                    else
                    {
                        m_LorbedexCom.LenCh = m_ComTask.ActCType.ChLen;
                    }
                    if (m_ComTask.ActCType.StrDispInfo1[m_ComTask.ActControllerItemNum] == 0)
                    {
                        // LorbedexComの仕様上では、ZeroSuppressは浮動小数点データ以外の種類全てに対して指定できるので、
                        // 有効にしすぎている可能性がある部分を排除するためこの様に処理をしておく。
                        m_LorbedexCom.IsZeroSuppress = m_ComTask.ActCType.IsZeroSuppress;
                    }
                    else
                    {
                        m_LorbedexCom.IsZeroSuppress = false;
                    }
                    // IsRecExtId selects which response identifier the driver is given: the
                    // extended-protocol one or the basic-read one.
                    if (m_ComTask.ActCType.IsRecExtId)
                    {
                        m_LorbedexCom.RecId = P05LorbedexCom1.CLorbedexCom1.RECID_EXTPROTOCOL;
                    }
                    else
                    {
                        m_LorbedexCom.RecId = P05LorbedexCom1.CLorbedexCom1.RECID_BASICREAD;
                    }

                    m_Vc.Com.ThreadSleep(m_Vc.Com.Set.SendInterval);

                    // The first display channel of this request. LorbedexComSetResult writes the result
                    // from here up to the channel reached after the transfer.
                    m_SendChNumTop = m_ComTask.ActChNum;
                    m_LorbedexCom.ReadData(REC_WAIT_SLEEP_MSEC);

                    // リトライが有効ならば実行する
                    for (int i = m_Vc.Com.Set.RetryCount; 0 < i; i--)
                    {
                        // A sensor-data result also ends the retries, but only RESULT_SUCCESS is
                        // parsed below; LorbedexComSetResult maps the sensor result to
                        // IV_COMM_RESULT_DATAERR.
                        if (m_LorbedexCom.Result == P05LorbedexCom1.CLorbedexCom1.RESULT_SUCCESS || m_LorbedexCom.Result == P05LorbedexCom1.CLorbedexCom1.RESULT_SENSOR_DATA)
                        {
                            break;
                        }

                        m_Vc.Com.ThreadSleep(m_Vc.Com.Set.SendInterval);
                        m_LorbedexCom.ReadData(REC_WAIT_SLEEP_MSEC);
                    }

                    // 制御系プロセス更新用
                    ++m_Vc.ComTask[m_ActTaskNum].ProgressComCount;

                    if (m_LorbedexCom.Result == P05LorbedexCom1.CLorbedexCom1.RESULT_SUCCESS)
                    {
                        // An item without channel data gives one value, taken from the slot at the
                        // cell's own controller channel.
                        if (m_ComTask.ActCType.IsChData[m_ComTask.ActControllerItemNum] == false)
                        {
                            if (m_LorbedexCom.Str[m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh] != null)
                            {
                                if (m_ComTask.ActData.IsActWriteData == false)
                                {
                                    // DispInfo1 below 3 drops leading spaces; 3 and above keep the
                                    // text exactly as received.
                                    if (m_ComTask.ActData.DispInfo1 < 3)
                                    {
                                        m_ComTask.ActData.Str = m_LorbedexCom.Str[m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh].TrimStart();
                                    }
                                    else
                                    {
                                        m_ComTask.ActData.Str = m_LorbedexCom.Str[m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh];
                                    }
                                }
                                // The cell is marked finished and ActChNum moves one channel, so
                                // LorbedexComSetFinished continues after it.
                                m_IsFinished[m_ItemForIsFinished, m_ChForIsFinished] = true;
                                ++m_ChForIsFinished;
                                ++m_ComTask.ActChNum;
                                if (m_Vc.ComTask[m_ActTaskNum] != null)
                                {
                                    ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                                }
                            }
                        }
                        else
                        {
                            // Channel data fills the following display channels in order, as long
                            // as each has the same address and a non-null slot at its controller
                            // channel. The loop runs at most m_LorbedexCom.DataLen times and stops
                            // past m_ChNumEnd.
                            for (int i = 0; i < m_LorbedexCom.DataLen; i++)
                            {
                                m_ComTask.ActData = m_Vc.Data[m_ComTask.ActItemNum, m_ComTask.ActChNum];
                                if ((m_Vc.DispCh[modelNo, m_ComTask.ActChNum] != null)
                                    && (m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerAddress == m_ComTask.ActAddress)
                                    && (m_LorbedexCom.Str[m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh] != null))
                                {
                                    // Enabled cells without a pending user value receive the text;
                                    // other cells keep theirs but still count as finished.
                                    if (m_ComTask.ActData.IsActWriteData == false
                                            && m_ComTask.ActData.IsEnable == true)
                                    {
                                        if (m_ComTask.ActData.DispInfo1 < 3)
                                        {
                                            m_ComTask.ActData.Str = m_LorbedexCom.Str[m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh].TrimStart();
                                        }
                                        else
                                        {
                                            m_ComTask.ActData.Str = m_LorbedexCom.Str[m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh];
                                        }
                                    }
                                    m_IsFinished[m_ItemForIsFinished, m_ChForIsFinished] = true;
                                    ++m_ChForIsFinished;
                                    ++m_ComTask.ActChNum;
                                    if (m_Vc.ComTask[m_ActTaskNum] != null)
                                    {
                                        ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                                    }
                                }
                                if (m_ChNumEnd < m_ComTask.ActChNum)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // Any remaining channels at the same address, up to m_ChNumEnd and the model's
                    // last channel, are marked finished and their strings emptied. After a failed
                    // read nothing was consumed above, so this empties every such channel from the
                    // first cell on.
                    LorbedexComSetFinished();

                    // (IsWaitReceive用)結果の保管、文字化も実施
                    LorbedexComSetResult(m_LorbedexCom.Result);

                    // 通信異常状態の更新
                    LorbedexComRenewState();
                }
                else
                {
                    // 処理対象チャンネルが無いので、この場合は進捗情報だけ加算しておく。
                    ++m_ComTask.ActChNum;
                    if (m_Vc.ComTask[m_ActTaskNum] != null)
                    {
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                    }
                }

                // Unlike the Modbus read loops there is no extra channel step here, because the
                // channels were advanced while the response was consumed.
                m_IsActTask = IsActTask(m_IsActTask);

                m_Vc.ComTask[m_ActTaskNum].IsWaitReceive = false;
            }
        }


        /// <summary>
        /// RKCCOMデータ書き込みのコマンド送信＆応答受信ループ。
        /// </summary>
        private void LorbedexComWriteLoop()
        {
            // Builds one write per pass. Items without channel data send a single value. A
            // one-channel task whose type allows selected-channel writes sends that channel alone.
            // All other cases send a block of channels prepared by LorbedexComMultiWrite.
            while (m_Vc.IsActCom && m_IsActTask == true)
            {
                if (m_IsWaitSuspend == true)
                {
                    break;
                }

                m_Vc.ComTask[m_ActTaskNum].IsWaitReceive = true;

                // 処理対象チャンネルを探し、処理データ情報を構築する。
                bool isData = GetDataInfo();

                // 制御機器モデルを更新
                int modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

                // 書き込み情報が既になくなった場合
                if (isData == true)
                {
                    if (m_ComTask.ActData.IsWrite == false)
                    {
                        isData = false;
                    }
                }

                // 処理対象チャンネルがあるので、通信要求を開始する
                if (isData == true)
                {
                    // 処理対象Chを処理対象状態とする
                    m_ItemForIsFinished = m_ComTask.ActItemNum - m_ComTask.ItemNumTop;
                    m_ChForIsFinished = m_ComTask.ActChNum - m_ComTask.ChNumTop;

                    // 処理対象チャンネルがあるので、通信要求を開始する
                    m_LorbedexCom.Address = m_ComTask.ActAddress = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerAddress;
                    m_LorbedexCom.StrId = m_ComTask.ActCType.StrId[m_ComTask.ActControllerItemNum];
                    m_LorbedexCom.IsWriteCh = m_ComTask.ActCType.IsChData[m_ComTask.ActControllerItemNum];
                    if (m_ComTask.ActCType.IsChData[m_ComTask.ActControllerItemNum] == false)
                    {
                        // チャンネル情報が無い時には、この処理で単独で値の設定を行う
                        WriteFormat(out m_LorbedexCom.Str[0], m_ComTask.ActData);
                        // The pending flag is cleared before the send, so a failed write is not
                        // retried later in the run. An empty string skips the send, but the cell
                        // still counts as finished.
                        m_ComTask.ActData.IsActWriteData = false;
                        m_SendChNumTop = m_ComTask.ActChNum;
                        ++m_ComTask.ActChNum;
                        m_IsFinished[m_ItemForIsFinished, m_ChForIsFinished] = true;
                        ++m_ChForIsFinished;
                        if (m_Vc.ComTask[m_ActTaskNum] != null)
                        {
                            ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                        }
                        if (m_ComTask.ActData.Str == "")
                        {
                            isData = false;
                        }
                    }
                    else
                    {
                        if (m_ComTask.ChNumLen == 1 && m_ComTask.ActCType.IsSelectChWriteEnable)
                        {
                            // The controller channel is sent 1-based and zero-padded to ChLen
                            // digits: ControllerCh 2 with ChLen 2 gives "03".
                            int ch = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh + 1;
                            string chFormat = "d" + m_ComTask.ActCType.ChLen.ToString("d1");
                            m_LorbedexCom.WriteCh[0] = ch.ToString(chFormat);
                            // A single entry is prepared, in Str[0] and WriteCh[0].
                            m_LorbedexCom.DataLen = 1;
                            WriteFormat(out m_LorbedexCom.Str[0], m_ComTask.ActData);
                            m_ComTask.ActData.IsActWriteData = false;
                            m_SendChNumTop = m_ComTask.ActChNum;
                            ++m_ComTask.ActChNum;
                            m_IsFinished[m_ItemForIsFinished, m_ChForIsFinished] = true;
                            ++m_ChForIsFinished;
                            if (m_Vc.ComTask[m_ActTaskNum] != null)
                            {
                                ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                            }
                            if (m_ComTask.ActData.Str == "")
                            {
                                isData = false;
                            }
                        }
                        else
                        {
                            // チャンネル情報が有る時には、複数のチャンネルの値を設定する
                            isData = LorbedexComMultiWrite(true);
                        }
                    }

                    // isData is false here after an empty value or a rejected block; nothing is
                    // sent and only IsActTask runs, since ActChNum was already moved while the
                    // write was prepared.
                    if (isData == true)
                    {
                        m_Vc.Com.ThreadSleep(m_Vc.Com.Set.SendInterval);
                        m_LorbedexCom.WriteData(REC_WAIT_SLEEP_MSEC);

                        // リトライが有効ならば実行する
                        for (int i = m_Vc.Com.Set.RetryCount; 0 < i; i--)
                        {
                            if (m_LorbedexCom.Result == P05LorbedexCom1.CLorbedexCom1.RESULT_SUCCESS)
                            {
                                break;
                            }
                            m_Vc.Com.ThreadSleep(m_Vc.Com.Set.SendInterval);
                            m_LorbedexCom.WriteData(REC_WAIT_SLEEP_MSEC);
                        }

                        // 媒体や制御機器の状態によっては発生することがあるので、ここでウエイトする。
                        m_Vc.Com.ThreadSleep(m_ComTask.ActCType.WriteWaitTime[m_ComTask.ActControllerItemNum]);

                        // (IsWaitReceive用)結果の保管、文字化も実施
                        LorbedexComSetResult(m_LorbedexCom.Result);


                        // 通信異常状態の更新
                        LorbedexComRenewState();

                        // 制御系プロセス更新用
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressComCount;
                    }
                }
                else
                {
                    // 書き込み情報が存在しなかった時と、機器モデルやCHの値が有効値でなかった時処理対象チャンネルが無いので、この場合は進捗情報だけ加算しておく。
                    ++m_ComTask.ActChNum;
                    if (m_Vc.ComTask[m_ActTaskNum] != null)
                    {
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                    }
                }

                m_IsActTask = IsActTask(m_IsActTask);

                m_Vc.ComTask[m_ActTaskNum].IsWaitReceive = false;
            }
        }


        /// <summary>
        /// RKCCOMデータ書き込みのコマンド送信＆応答受信ループ（書き込み順）。
        /// </summary>
        private void LorbedexComWriteAll()
        {
            // Write-order pass. The single-value paths do not advance ActChNum, and
            // LorbedexComMultiWrite is called with isIncCh false, so the search position is kept
            // only in m_ActWriteOrderNum. Afterwards LorbedexComWriteLoop sweeps the window again.
            while (m_Vc.IsActCom && m_IsActTask == true)
            {
                if (m_IsWaitSuspend == true)
                {
                    break;
                }

                // 処理対象チャンネルを探し、処理データ情報を構築する。
                bool isData = GetDataInfoWriteOrder();

                // 制御機器モデルを更新
                int modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];

                // 書き込み情報が既になくなった場合
                if (isData == true)
                {
                    if (m_ComTask.ActData.IsWrite == false)
                    {
                        isData = false;
                    }
                }

                // 処理対象チャンネルがあるので、通信要求を開始する
                if (isData == true)
                {
                    // 処理対象Chを処理対象状態とする
                    m_ItemForIsFinished = m_ComTask.ActItemNum - m_ComTask.ItemNumTop;
                    m_ChForIsFinished = m_ComTask.ActChNum - m_ComTask.ChNumTop;

                    // 処理対象チャンネルがあるので、通信要求を開始する
                    m_LorbedexCom.Address = m_ComTask.ActAddress = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerAddress;
                    m_LorbedexCom.StrId = m_ComTask.ActCType.StrId[m_ComTask.ActControllerItemNum];
                    m_LorbedexCom.IsWriteCh = m_ComTask.ActCType.IsChData[m_ComTask.ActControllerItemNum];
                    if (m_ComTask.ActCType.IsChData[m_ComTask.ActControllerItemNum] == false)
                    {
                        // チャンネル情報が無い時には、この処理で単独で値の設定を行う
                        WriteFormat(out m_LorbedexCom.Str[0], m_ComTask.ActData);
                        m_ComTask.ActData.IsActWriteData = false;
                        m_SendChNumTop = m_ComTask.ActChNum;
                        m_IsFinished[m_ItemForIsFinished, m_ChForIsFinished] = true;
                        ++m_ChForIsFinished;
                        if (m_Vc.ComTask[m_ActTaskNum] != null)
                        {
                            ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                        }
                        if (m_ComTask.ActData.Str == "")
                        {
                            isData = false;
                        }
                    }
                    else
                    {
                        if (m_ComTask.ChNumLen == 1 && m_ComTask.ActCType.IsSelectChWriteEnable)
                        {
                            int ch = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh + 1;
                            string chFormat = "d" + m_ComTask.ActCType.ChLen.ToString("d1");
                            m_LorbedexCom.WriteCh[0] = ch.ToString(chFormat);
                            m_LorbedexCom.DataLen = 1;
                            WriteFormat(out m_LorbedexCom.Str[0], m_ComTask.ActData);
                            m_ComTask.ActData.IsActWriteData = false;
                            m_SendChNumTop = m_ComTask.ActChNum;
                            m_IsFinished[m_ItemForIsFinished, m_ChForIsFinished] = true;
                            ++m_ChForIsFinished;
                            if (m_Vc.ComTask[m_ActTaskNum] != null)
                            {
                                ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                            }
                            if (m_ComTask.ActData.Str == "")
                            {
                                isData = false;
                            }
                        }
                        else
                        {
                            // チャンネル情報が有る時には、複数のチャンネルの値を設定する
                            isData = LorbedexComMultiWrite(false);
                        }
                    }
                    if (isData == true)
                    {
                        m_Vc.Com.ThreadSleep(m_Vc.Com.Set.SendInterval);
                        m_LorbedexCom.WriteData(REC_WAIT_SLEEP_MSEC);

                        // リトライが有効ならば実行する
                        for (int i = m_Vc.Com.Set.RetryCount; 0 < i; i--)
                        {
                            if (m_LorbedexCom.Result == P05LorbedexCom1.CLorbedexCom1.RESULT_SUCCESS)
                            {
                                break;
                            }
                            m_Vc.Com.ThreadSleep(m_Vc.Com.Set.SendInterval);
                            m_LorbedexCom.WriteData(REC_WAIT_SLEEP_MSEC);
                        }

                        // 媒体や制御機器の状態によっては発生することがあるので、ここでウエイトする。
                        m_Vc.Com.ThreadSleep(m_ComTask.ActCType.WriteWaitTime[m_ComTask.ActControllerItemNum]);

                        // (IsWaitReceive用)結果の保管、文字化も実施
                        LorbedexComSetResult(m_LorbedexCom.Result);

                        // 通信異常状態の更新
                        LorbedexComRenewState();

                        // 制御系プロセス更新用
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressComCount;
                    }
                }
                else
                {
                    // 書き込み情報が存在しなかった時と、機器モデルやCHの値が有効値でなかった時処理対象チャンネルが無いので、この場合は進捗情報だけ加算しておく。
                    if (m_Vc.ComTask[m_ActTaskNum] != null)
                    {
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                    }
                }
            }
            // Position and flag are reset so the following loop starts at the window's top; cells
            // sent above are marked finished and skipped there.
            m_IsActTask = true;
            m_ComTask.ActItemNum = m_ComTask.ItemNumTop;
            m_ComTask.ActChNum = m_ComTask.ChNumTop;
            LorbedexComWriteLoop();
        }


        /// <summary>
        /// RKCCOM複数ch書き込み処理。
        /// </summary>
        /// <param name="isIncCh">ch値を加算するかどうか</param>
        /// <returns>送信データが有効かどうか</returns>
        private bool LorbedexComMultiWrite(bool isIncCh)
        {
            // Collects consecutive display channels of the current item into Str/WriteCh entries
            // for one write, and sets m_LorbedexCom.DataLen to their count. Returns false when the
            // first controller channel does not line up or ChDataLength is 0.
            int modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];
            bool retVal = true;
            bool isLoopStop = false;
            int registerRank = 0;
            int chDataLength = m_ComTask.ActCType.ChDataLength[m_ComTask.ActControllerItemNum];
            int ch;
            // With selected-channel writes the block starts at the current channel and its own
            // controller channel. Otherwise it starts at the display channel holding controller
            // channel 0: ActChNum 5 with ControllerCh 2 starts at display channel 3.
            if (m_ComTask.ActCType.IsSelectChWriteEnable)
            {
                ch = m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh;
                m_SendChNumTop = m_ComTask.ActChNum;
            }
            else
            {
                ch = 0;
                m_SendChNumTop = m_ComTask.ActChNum - m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerCh;
            }
            for (int chNum = m_SendChNumTop; chNum <= m_Vc.DispChNumMax[modelNo]; chNum++)
            {
                if (m_ComTask.ActCType.IsSelectChWriteEnable)
                {
                    // Only selected-channel writes stop at the window end; whole-block writes are
                    // bounded by the model's last channel and the checks below.
                    if (m_ChNumEnd < chNum)
                    {
                        isLoopStop = true;
                        m_LorbedexCom.DataLen = registerRank;
                        break;
                    }
                }
                // An offline channel (unless mask bit 1 is set), a disabled cell or, for
                // selected-channel writes, an already finished cell ends the block at the entries
                // collected so far.
                if (m_Vc.IsDispChOnline[modelNo, chNum] == false && ((m_ComTask.ProcAttribMask & 1) != 1))
                {
                    isLoopStop = true;
                    m_LorbedexCom.DataLen = registerRank;
                    break;
                }
                if (m_Vc.Data[m_ComTask.ActItemNum, chNum].IsEnable == false)
                {
                    isLoopStop = true;
                    m_LorbedexCom.DataLen = registerRank;
                    break;
                }
                if (m_ComTask.ActCType.IsSelectChWriteEnable)
                {
                    if (false != m_IsFinished[m_ComTask.ActItemNum - m_ComTask.ItemNumTop, chNum - m_ComTask.ChNumTop])
                    {
                        isLoopStop = true;
                        m_LorbedexCom.DataLen = registerRank;
                        break;
                    }
                }
                CDispCh dispCh = m_Vc.DispCh[modelNo, chNum];
                m_ComTask.ActData = m_Vc.Data[m_ComTask.ActItemNum, chNum];
                // Each display channel must carry the next controller channel at the same address.
                // A mismatch on the first channel (ch 0) marks the block invalid but the loop
                // continues; a later mismatch ends the block.
                if ((dispCh.ControllerAddress != m_ComTask.ActAddress) || (dispCh.ControllerCh != ch))
                {
                    if (ch == 0)
                    {
                        retVal = false;
                    }
                    else
                    {
                        if (false == isLoopStop)
                        {
                            isLoopStop = true;
                            m_LorbedexCom.DataLen = registerRank;
                            break;
                        }
                    }
                }
                // Reaching ChDataLength ends collection without leaving the loop, so later
                // channels are still counted below but not added.
                if (ch == chDataLength)
                {
                    if (ch == 0)
                    {
                        retVal = false;
                    }
                    else
                    {
                        if (false == isLoopStop)
                        {
                            isLoopStop = true;
                            m_LorbedexCom.DataLen = registerRank;
                        }
                    }
                }
                if (false == isLoopStop)
                {
                    // Only cells with a pending write and enabled data are added. WriteCh holds
                    // the 1-based controller channel padded to ChLen digits, the same form as the
                    // single-channel write.
                    if (m_ComTask.ActData.IsWrite == true && m_ComTask.ActData.IsEnable == true)
                    {
                        WriteFormat(out m_LorbedexCom.Str[registerRank], m_ComTask.ActData);
                        int actControllerCh = ch + 1;
                        string chFormat = "d" + m_ComTask.ActCType.ChLen.ToString("d1");
                        m_LorbedexCom.WriteCh[registerRank] = actControllerCh.ToString(chFormat);
                        ++registerRank;
                    }
                }
                // Channels before ActChNum can be part of the block but are not counted. From
                // ActChNum on, each channel advances the finished offset, the position (when
                // isIncCh is true) and the progress count, and loses its pending-write flag; only
                // selected-channel writes mark it finished.
                if (m_ComTask.ActChNum <= chNum)
                {
                    if (m_ComTask.ActCType.IsSelectChWriteEnable)
                    {
                        m_IsFinished[m_ItemForIsFinished, m_ChForIsFinished] = true;
                    }
                    ++m_ChForIsFinished;
                    if (isIncCh)
                    {
                        ++m_ComTask.ActChNum;
                    }
                    if (m_Vc.ComTask[m_ActTaskNum] != null)
                    {
                        ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                    }

                    m_ComTask.ActData.IsActWriteData = false;
                }
                ++ch;
            }
            // DataLen is set here only when no stop has already set it inside the loop.
            if (false == isLoopStop)
            {
                m_LorbedexCom.DataLen = registerRank;
            }
            return retVal;
        }


        /// <summary>
        /// RKCCOM書き込み形式を整形する。
        /// </summary>
        /// <param name="destination">書込み形式整形後格納先</param>
        /// <param name="data">書込み値</param>
        private void WriteFormat(out string destination, CData data)
        {
            // For DispInfo1 1 and 2, a non-empty string is left-padded with '0' up to the item's
            // DataLength, which is looked up through m_ComTask.ActData: "1A" with DataLength 4
            // becomes "001A". Longer strings and other display kinds are copied unchanged.
            destination = String.Copy(data.Str);
            switch (data.DispInfo1)
            {
                case 1:
                case 2:
                    if (0 < data.Str.Length)
                    {
                        int controllerFigure = m_ComTask.ActCType.DataLength[m_ComTask.ActData.ControllerItemNum];
                        for (int i = data.Str.Length; i < controllerFigure; i++)
                        {
                            destination = ("0" + destination);
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// RKCCOM処理対象チャンネル判定終了確認。
        /// </summary>
        private void LorbedexComSetFinished()
        {
            // Advances ActChNum over the channels that share the current address, up to m_ChNumEnd
            // and the model's last channel, marking each finished, counting progress and emptying
            // its string. It stops at the first channel with a different address.
            int modelNo = m_Vc.ModelNo[m_ComTask.ActItemNum];
            while (m_ComTask.ActChNum <= m_ChNumEnd && m_ComTask.ActChNum <= m_Vc.DispChNumMax[modelNo])
            {
                if (m_Vc.DispCh[modelNo, m_ComTask.ActChNum].ControllerAddress != m_ComTask.ActAddress)
                {
                    break;
                }
                m_ComTask.ActData = m_Vc.Data[m_ComTask.ActItemNum, m_ComTask.ActChNum];
                ++m_ComTask.ActChNum;
                if (m_Vc.ComTask[m_ActTaskNum] != null)
                {
                    ++m_Vc.ComTask[m_ActTaskNum].ProgressDataCount;
                }
                m_IsFinished[m_ItemForIsFinished, m_ChForIsFinished] = true;
                ++m_ChForIsFinished;
                m_ComTask.ActData.Str = "";
            }
        }


        /// <summary>
        /// RKCCOM処理結果セット。
        /// </summary>
        /// <param name="result">通信後の結果情報</param>
        private void LorbedexComSetResult(int result)
        {
            // Maps driver codes to the IV_COMM_RESULT_ codes; RESULT_SENSOR_DATA becomes
            // IV_COMM_RESULT_DATAERR, and unlisted codes pass through unchanged.
            switch (result)
            {
                case P05LorbedexCom1.CLorbedexCom1.RESULT_SUCCESS:
                    result = C.IV_COMM_RESULT_SUCCESS;
                    break;

                case P05LorbedexCom1.CLorbedexCom1.RESULT_SENSOR_DATA:
                    result = C.IV_COMM_RESULT_DATAERR;
                    break;

                case P05LorbedexCom1.CLorbedexCom1.RESULT_CMD_ERR:
                    result = C.IV_COMM_RESULT_FORMAT;
                    break;
                case P05LorbedexCom1.CLorbedexCom1.RESULT_ILLEGAL_CMD:
                case P05LorbedexCom1.CLorbedexCom1.RESULT_NO_RESPONSE:
                    result = C.IV_COMM_RESULT_CMDERR;
                    break;

                case P05LorbedexCom1.CLorbedexCom1.RESULT_TIME_OUT:
                    if (m_Vc.Com.Stat.Exception == P04Com1.CStat.EXCEPTION3_LINE)
                    {
                        result = C.IV_COMM_RESULT_LINE;
                    }
                    else
                    {
                        result = C.IV_COMM_RESULT_TIMEOUT;
                    }
                    break;

                case P05LorbedexCom1.CLorbedexCom1.RESULT_EOT_DATA:
                    if (m_Vc.Com.Stat.Exception == P04Com1.CStat.EXCEPTION4_SEND)
                    {
                        result = C.IV_COMM_RESULT_SEND;
                    }
                    else
                    {
                        result = C.IV_COMM_RESULT_RECEIVE;
                    }
                    break;

                case P05LorbedexCom1.CLorbedexCom1.RESULT_CHECK_ERR:
                    result = C.IV_COMM_RESULT_CSUM;
                    break;
                default:
                    break;
            }
            m_ComTask.ActData.Result = result;
            m_ComTask.Result = result;
            ErrorStatus = result;

            // The result goes to every cell of this item from m_SendChNumTop up to the channel
            // before ActChNum, which are the channels this request moved over. A top of 2 with
            // ActChNum 5 updates channels 2, 3 and 4.
            for (int i = m_SendChNumTop; i < m_ComTask.ActChNum; i++)
            {
                m_Vc.Data[m_ComTask.ActItemNum, i].Result = result;
            }
        }

        /// <summary>
        /// RKCCOM通信状態を更新する。
        /// </summary>
        private void LorbedexComRenewState()
        {
            // Same error handling as ModbusRenewState, for the Lorbedex driver and m_Vc.Com,
            // including the port's error log and the log file.
            Boolean isError = false;
            string str = "";

            if (m_LorbedexCom.Result != P05LorbedexCom1.CLorbedexCom1.RESULT_SUCCESS)
            {
                str = P05LorbedexCom1.CLorbedexCom1.GetComResultMessage(
                    m_Vc.Com.DispLocate, m_LorbedexCom.Result, m_LorbedexCom.ExtResult);
                if (str != "")
                {
                    isError = true;
                }
            }

            if (isError)
            {
                m_Vc.ErrorCounter++;
            }
            for (int i = 0; i < m_Vc.CStat.Count; i++)
            {
                if (m_ComTask.ActAddress == m_Vc.CStat[i].Address)
                {
                    if (isError)
                    {
                        P04Com1.CErrorLog.CRecord record = new P04Com1.CErrorLog.CRecord(m_Vc.Com.BufferSize);
                        m_Vc.CStat[i].ComResult = record.Result = m_LorbedexCom.Result;
                        m_Vc.CStat[i].ComExtResult = record.ExtResult = m_LorbedexCom.ExtResult;
                        m_Vc.CStat[i].ResultMessage = record.ResultMessage = str;
                        record.Address = m_ComTask.ActAddress;
                        m_Vc.Com.SendBuffer.CopyTo(record.SendBuffer, 0);
                        m_Vc.Com.RecBuffer.CopyTo(record.RecBuffer, 0);
                        record.SendLength = m_Vc.Com.SendLength;
                        record.RecLength = m_Vc.Com.RecLength;
                        m_Vc.Com.ErrorLog.Append(record);
                        m_Vc.LogCStat.AppendLogFile(record);
                        break;
                    }
                    else
                    {
                        m_Vc.CStat[i].ComResult = 0;
                        m_Vc.CStat[i].ComExtResult = 0;
                        m_Vc.CStat[i].ResultMessage = "";
                    }
                }
            }
        }
    }
}
