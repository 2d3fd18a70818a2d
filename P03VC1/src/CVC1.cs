/*
 * Manages one VC profile. Setup loads the profile through CVcFileIo, links each display channel to
 * its controller type, and creates a CCom1 or CTcpIp1 protocol object chosen by Config.ProtocolId.
 * It also builds a status list with one entry per controller. Connect opens that object, starts
 * CComThread and queues the initial reads; callers then register requests with ComStart and stop,
 * replace, pause or resume them by task ID. Requests live in a fixed buffer of
 * TASK_REGISTRATION_LIM slots plus a priority-ordered schedule that the communication thread works
 * from, and the public methods that change them suspend that thread while doing so. A one-second
 * timer restarts communication when the thread dies, and modal dialogs show or edit single Data
 * values using locale-specific combo-box labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using P04Com1;
using P05LorbedexCom1;
using P06Modbus1;
using P12ModbusTcp1;
using P13TcpIp1;
using P13TcpIp2;
using P20VcFileIo1;

namespace P03VC1
{
    /// <summary>
    /// CVCI
    /// </summary>
    public class CVC1
    {
        /// <summary>
        /// コンボボックスリストデータ取得
        /// </summary>
        /// <param name="dispInfo2"></param>
        /// <param name="locate"></param>
        /// <returns></returns>
        public static string[] GetComboBoxList(int dispInfo2, int locate)
        {
            // Returns the label array for display type dispInfo2 from the table chosen by locate.
            // Only 1 to DISP_INFO2_COMBOBOX_MAX (22) are served; anything else, including 0, gives
            // null. The array returned is the table's own instance, so anything written into it is
            // seen by every later caller.
            if (0 < dispInfo2 && dispInfo2 <= DISP_INFO2_COMBOBOX_MAX)
            {
                // locate is compared in hex against tables whose class names carry the same value
                // in decimal: 0x411 is 1041, 0x404 is 1028, 0x804 is 2052. Every other value falls
                // back to the 1033 table.
                switch (locate)
                {
                    case 0x411:
                        return (string[])CComboBoxList1041.m_List[dispInfo2];
                    case 0x404:
                        return (string[])CComboBoxList1028.m_List[dispInfo2];
                    case 0x804:
                        return (string[])CComboBoxList2052.m_List[dispInfo2];
                    default:
                        return (string[])CComboBoxList1033.m_List[dispInfo2];
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// コンボボックスリストデータ設定
        /// </summary>
        /// <param name="dispInfo2"></param>
        /// <param name="src"></param>
        /// <param name="locate"></param>
        public static void SetComboBoxList(int dispInfo2, string[] src, int locate)
        {
            // Overwrites, element by element, the labels in the same shared array GetComboBoxList
            // returns for this dispInfo2 and locate, so later lookups see the new text. An
            // out-of-range dispInfo2 is ignored without any error.
            if (0 < dispInfo2 && dispInfo2 <= DISP_INFO2_COMBOBOX_MAX)
            {
                string[] l_list;
                // Table selection mirrors GetComboBoxList. The four tables are separate arrays, so
                // changing the 1033 labels leaves the 2052 and 1028 copies untouched even where
                // their text is identical.
                switch (locate)
                {
                    case 0x411:
                        l_list = (string[])CComboBoxList1041.m_List[dispInfo2];
                        break;
                    case 0x404:
                        l_list = (string[])CComboBoxList1028.m_List[dispInfo2];
                        break;
                    case 0x804:
                        l_list = (string[])CComboBoxList2052.m_List[dispInfo2];
                        break;
                    default:
                        l_list = (string[])CComboBoxList1033.m_List[dispInfo2];
                        break;
                }
                // The target's length sets the copy count, and the existing array is kept rather
                // than replaced. src must hold at least that many entries (four for index 14);
                // extra src entries are ignored. A shorter src throws IndexOutOfRangeException
                // after the earlier entries have already been written, and a null src throws
                // NullReferenceException.
                for (int i = 0; i < l_list.Length; i++)
                {
                    l_list[i] = src[i];
                }
            }
        }
        /// <summary>
        /// 各モデル初期通信要求取得
        /// </summary>
        public void InitialOrderMain()
        {
            // Queues one read request per initial-order item for each run of channels that share a
            // controller address, across every model. It reuses a single CComTask template;
            // ComStart copies the template, so changing it between calls does not alter tasks
            // already registered.
            int l_chNumLen;
            CComTask l_comCommand = new CComTask();
            // Template settings: highest level, one item per request, read, one-shot, no attribute
            // limit. Only ItemNumTop, ChNumTop and ChNumLen change per request.
            l_comCommand.Level = CComTask.TASK_LEVEL_MAX;
            l_comCommand.ItemNumLen = 1;
            l_comCommand.IsWrite = false;
            l_comCommand.IsLoop = false;
            l_comCommand.ProcAttribMask = CComTask.PROC_ATTRIB_MASK_LIMITLESS;
            // k caches the number of models in m_CType, so the profile must already be loaded and
            // DispChNumMax must have one entry per model. DispChNumMax is used inclusively as the
            // last channel index.
            for (int k = m_CType.Length, i = 0; i < k; i++)
            {
                // j jumps over whole controller groups, because l_chNumLen ends up as the size of
                // the group starting at j. Example: addresses 1,1,1,2,2 on channels 0-4 give j=0
                // (length 3), then j=3 (length 2). Without an InitialOrderList the step stays 1,
                // so every channel is visited.
                for (int j = 0; j <= DispChNumMax[i]; j += l_chNumLen)
                {
                    l_chNumLen = 1;
                    if (null != DispCh[i, j].CType.InitialOrderList)
                    {
                        for (int l = 0; l < DispCh[i, j].CType.InitialOrderList.Length; l++)
                        {
                            // -1 marks either an unused list slot or an item this model does not
                            // display; both are skipped without sending anything.
                            if (DispCh[i, j].CType.InitialOrderList[l] == -1 || DispCh[i, j].CType.DispItemNum[DispCh[i, j].CType.InitialOrderList[l]] == -1)
                                continue;
                            l_comCommand.ItemNumTop = DispCh[i, j].CType.DispItemNum[DispCh[i, j].CType.InitialOrderList[l]];
                            l_comCommand.ChNumTop = j;
                            // Counts the consecutive channels after j whose ControllerAddress
                            // equals channel j's. The scan stops at the first different address or
                            // at DispChNumMax, so a controller whose channels are split by another
                            // address gets separate requests.
                            int chNumLen = 1;
                            int l_controllerAddress = DispCh[i, j].ControllerAddress;
                            for (int k2 = j + 1; k2 <= DispChNumMax[i]; k2++)
                            {
                                if (DispCh[i, k2].ControllerAddress != l_controllerAddress)
                                    break;
                                chNumLen++;
                            }
                            // Recorded so the outer loop can step past the group. It is recomputed
                            // for each list entry, giving the same value each time because j does
                            // not change inside this loop.
                            l_chNumLen = chNumLen;
                            if (0 == chNumLen)
                                continue;
                            l_comCommand.ChNumLen = chNumLen;
                            int num = 0;
                            //コマンドバッファに空きができるまで、最大10秒間待つ
                            while (ComTaskRemainder < 1)
                            {
                                // 40 sleeps of 250 ms make the 10-second limit. After that
                                // ComStart is called anyway; if the buffer is full it returns
                                // TASKID_REGISTRATION_ERROR, and that return value is discarded
                                // here. While ComTaskRemainder is -1 every request waits the full
                                // 10 seconds, since -1 is below 1.
                                Thread.Sleep(250);
                                if (40 <= ++num)
                                {
                                    break;
                                }
                            }
                            ComStart(l_comCommand);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 通信タスク登録（優先レベル、種別、実行周期、一括読み書き対象の指定）
        /// </summary>
        /// <param name="comCommand"></param>
        /// <returns></returns>
        public ushort ComStart(CComTask comCommand)
        {
            // Registers a copy of comCommand in the first free slot, gives it the lowest free task
            // ID and rebuilds the schedule. It returns that ID, or TASKID_REGISTRATION_ERROR
            // (0xffff) when all slots are taken. A request that fails IsCommandEnable is still
            // registered, but at level 0, and that Level change is made on the caller's own
            // object.
            if (!IsCommandEnable(comCommand))
            {
                comCommand.Level = 0;
            }
            // The copy in LastComCommand, not comCommand itself, is what goes into the slot, so
            // the caller may reuse its object afterwards.
            CComTask.Copy(LastComCommand, comCommand);
            //ここからスレッドがコマンドバッファにアクセスしないようにする
            ComThread.Suspend();
            // Runs while ComThread is suspended. ComThread is null until the first Connect creates
            // it, so calling ComStart before any Connect throws NullReferenceException.
            int i;
            for (i = 0; i < TASK_REGISTRATION_LIM; i++)
            {
                if (ComTask[i] == null)
                {
                    ComTask[i] = new CComTask();
                    // TotalDataCount is the number of values the task covers: 4 channels times 3
                    // items gives 12. ActItemNum and ActChNum start at the tops, and
                    // ProgressDataCount starts at 0.
                    LastComCommand.TotalDataCount = LastComCommand.ChNumLen * LastComCommand.ItemNumLen;
                    CComTask.Copy(ComTask[i], LastComCommand);
                    ComTask[i].ActItemNum = ComTask[i].ItemNumTop;
                    ComTask[i].ActChNum = ComTask[i].ChNumTop;
                    ComTask[i].ProgressDataCount = 0;
                    break;
                }
            }

            // i equals TASK_REGISTRATION_LIM only when the search found no null slot.
            if (i < TASK_REGISTRATION_LIM)
            {
                // Task IDs are independent of slot numbers. The lowest unused ID is taken, so IDs
                // freed by ComStop or by a delete request are reused.
                for (ushort j = 0; j < TASK_REGISTRATION_LIM; j++)
                {
                    if (!IsTaskIdUsed[j])
                    {
                        IsTaskIdUsed[j] = true;
                        m_TaskIdWork = j;
                        break;
                    }
                }
                ComTask[i].TaskId = m_TaskIdWork;
                // ComTaskNumMax tracks the highest slot filled since the last full stop. Every
                // loop over the buffer runs up to it inclusively.
                if (ComTaskNumMax < i)
                {
                    ComTaskNumMax = i;
                }
                // Rebuilding the schedule here also recomputes ComTaskRemainder, which
                // InitialOrderMain polls.
                ComTaskReschedule();
            }
            else
            {
                // -1 is an overflow marker. ComTaskReschedule leaves it in place instead of
                // recounting, so it stays until ComTaskRemainder is assigned again.
                ComTaskRemainder = -1;
                m_TaskIdWork = TASKID_REGISTRATION_ERROR;
            }
            //ここからスレッドがコマンドバッファにアクセス出来るようにする
            ComThread.Resume();
            // On the error path this is 0xffff; on success it is the ID just marked as used.
            return m_TaskIdWork;
        }
        //通信要求可能性の判定
        private bool IsCommandEnable(CComTask comCommand)
        {
            // Rejects a request whose first or last item falls outside 0 to ItemNameNumMax, whose
            // first channel is beyond the model's last channel, or which is in logging mode with a
            // CycleTime of 5 or more. The model is looked up from ModelNo at ItemNumTop. Example:
            // ItemNumTop 10 and ItemNumLen 3 require item 12 to be at most ItemNameNumMax.
            int l_modelNo = ModelNo[comCommand.ItemNumTop];
            int l_pos = comCommand.ItemNumTop;
            if (l_pos < 0 || ItemNameNumMax < l_pos)
            {
                return false;
            }
            l_pos = comCommand.ItemNumTop + comCommand.ItemNumLen - 1;
            if (l_pos < 0 || ItemNameNumMax < l_pos)
            {
                return false;
            }
            l_pos = comCommand.ChNumTop;
            if (l_pos < 0 || DispChNumMax[l_modelNo] < l_pos)
            {
                return false;
            }
            //データ取込モードの場合周期指定に制限有り
            if ((comCommand.ProcAttribMask & CComTask.PROC_ATTRIB_MASK_LOGGING) == CComTask.PROC_ATTRIB_MASK_LOGGING && 5 <= comCommand.CycleTime)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 通信停止
        /// </summary>
        public void ComStop()
        {
            // Stops every registered task while the thread is suspended. For each slot it waits
            // while IsWaitReceive is set, then clears the slot and its schedule entry, frees all
            // task IDs and sets both counters to -1. TASK_REGISTRATION_LIM doubles as the wait
            // unit: up to 600 polls of 100 ms, about 60 seconds per task, after which the slot is
            // cleared anyway. ComTaskRemainder is not recomputed here.
            ComThread.Suspend();
            for (int i = 0; i <= ComTaskNumMax; i++)
            {
                if (ComTask[i] != null)
                {
                    // An exception while waiting or clearing is swallowed, so the remaining slots
                    // are still cleared.
                    try
                    {
                        //通信タスク開放
                        for (int j = TASK_REGISTRATION_LIM * 6; 0 < j; j--)
                        {
                            if (!ComTask[i].IsWaitReceive)
                            {
                                break;
                            }
                            Thread.Sleep(TASK_REGISTRATION_LIM);
                        }
                        ComTask[i] = null;
                        ComTaskSchedule[i] = -1;
                    }
                    catch
                    {
                    }
                }
            }
            // IDs are freed all at once, including IDs whose slot was already null.
            for (ushort i = 0; i < TASK_REGISTRATION_LIM; i++)
            {
                IsTaskIdUsed[i] = false;
            }
            // -1 means empty for both counters, so loops that run to ComTaskNumMax do nothing. The
            // -1 writes above address ComTaskSchedule by slot index; ComTaskScheduleNumMax of -1
            // is what marks the schedule as empty.
            ComTaskScheduleNumMax = -1;
            ComTaskNumMax = -1;
            ComThread.Resume();
        }
        //個別の通信タスクを中止
        /// <summary>
        /// 個別の通信タスクを中止
        /// </summary>
        /// <param name="taskId"></param>
        public void ComStop(ushort taskId)
        {
            // Removes the single task with this ID, if present, using the same receive wait as
            // ComStop. The thread is suspended only once the ID is found, so an unknown ID returns
            // without touching the thread or the ID table.
            for (int i = 0; i <= ComTaskNumMax; i++)
            {
                if (ComTask[i] != null && ComTask[i].TaskId == taskId)
                {
                    ComThread.Suspend();
                    //通信タスク開放
                    if (ComTask[i] != null)
                    {
                        try
                        {
                            for (int j = TASK_REGISTRATION_LIM * 6; 0 < j; j--)
                            {
                                if (!ComTask[i].IsWaitReceive)
                                {
                                    break;
                                }
                                Thread.Sleep(TASK_REGISTRATION_LIM);
                            }
                            ComTask[i] = null;
                            // The reschedule skips null slots, so it can run before ComTaskNumMax
                            // is lowered. ComTaskNumMax drops by one only when the removed slot
                            // was the highest; empty slots below it stay inside the scanned range.
                            ComTaskReschedule();
                            if (i == ComTaskNumMax)
                            {
                                ComTaskNumMax--;
                            }
                        }
                        catch
                        {
                        }
                    }
                    // The ID is freed even when the catch above swallowed an exception.
                    IsTaskIdUsed[taskId] = false;
                    ComThread.Resume();
                    break;
                }
            }
        }
        //通信タスクの停止開始
        /// <summary>
        /// 通信タスクの停止開始
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="comCommand"></param>
        /// <returns></returns>
        public ushort ComStopStart(ushort taskId, CComTask comCommand)
        {
            // Replaces the task with this ID in place. After the same receive wait as ComStop, it
            // copies the new request over the old one in the same slot, keeps taskId, resets
            // progress and reschedules. If no task has this ID nothing is registered, yet
            // LastComCommand is still updated and taskId is still returned, so the return value
            // does not confirm success.
            if (!IsCommandEnable(comCommand))
            {
                comCommand.Level = 0;
            }
            CComTask.Copy(LastComCommand, comCommand);
            for (int i = 0; i <= ComTaskNumMax; i++)
            {
                if (ComTask[i] != null && ComTask[i].TaskId == taskId)
                {
                    ComThread.Suspend();
                    if (ComTask[i] != null)
                    {
                        try
                        {
                            //通信タスクの停止
                            for (int j = TASK_REGISTRATION_LIM * 6; 0 < j; j--)
                            {
                                if (!ComTask[i].IsWaitReceive)
                                {
                                    break;
                                }
                                Thread.Sleep(TASK_REGISTRATION_LIM);
                            }
                            //通信タスクの開始
                            LastComCommand.TotalDataCount = LastComCommand.ChNumLen * LastComCommand.ItemNumLen;
                            // Example: ChNumLen 2 and ItemNumLen 5 make TotalDataCount 10.
                            // ActItemNum, ActChNum and ProgressDataCount restart just as in
                            // ComStart.
                            CComTask.Copy(ComTask[i], LastComCommand);
                            ComTask[i].ActItemNum = ComTask[i].ItemNumTop;
                            ComTask[i].ActChNum = ComTask[i].ChNumTop;
                            ComTask[i].ProgressDataCount = 0;
                            // Setting TaskId after the copy keeps the caller's ID in the slot,
                            // whatever ID the request object held.
                            ComTask[i].TaskId = taskId;
                            ComTaskReschedule();
                        }
                        catch
                        {
                        }
                    }
                    ComThread.Resume();
                    break;
                }
            }
            return taskId;
        }
        //通信タスクを一時休止
        /// <summary>
        /// 通信タスクを一時休止（優先命令は0）
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public int ComPause(ushort taskId)
        {
            // Sets the task's Level to 0 and returns its previous level, so the caller can pass it
            // to ComContinue; an unknown ID returns 0. The schedule is not rebuilt here. On the
            // next reschedule, level 0 sorts last but stays in the schedule.
            int l_level = 0;
            for (int i = 0; i <= ComTaskNumMax; i++)
            {
                if (ComTask[i] != null && ComTask[i].TaskId == taskId)
                {
                    ComThread.Suspend();
                    if (ComTask[i] != null)
                    {
                        l_level = ComTask[i].Level;
                        ComTask[i].Level = 0;
                    }
                    ComThread.Resume();
                    break;
                }
            }
            return l_level;
        }
        //一時休止中の通信タスクを再開（レベルを指定可能）
        /// <summary>
        /// 一時休止中の通信タスクを再開（レベルを指定可能）
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="level"></param>
        public void ComContinue(ushort taskId, int level)
        {
            // Restores a level, usually the value ComPause returned. Like ComPause, it only
            // changes Level and leaves the schedule order as it is until the next reschedule.
            // Levels above 5 are left out of the schedule when that reschedule runs.
            for (int i = 0; i <= ComTaskNumMax; i++)
            {
                if (ComTask[i] != null && ComTask[i].TaskId == taskId)
                {
                    ComThread.Suspend();
                    if (ComTask[i] != null)
                    {
                        ComTask[i].Level = level;
                    }
                    ComThread.Resume();
                    break;
                }
            }
        }
        //優先度に従いタスクテーブルを並び替え
        /// <summary>
        /// 優先度に従いタスクテーブルを並び替え
        /// </summary>
        internal void ComTaskReschedule()
        {
            // Rebuilds ComTaskSchedule as slot indices in execution order. It first drops slots
            // flagged IsRequestDeleteTask and frees their IDs. It then keys each live slot as
            // Level times 2, plus 1 for a one-shot task, and lists slots from key 11 down to 0,
            // lower slot first within a key. Example: a one-shot at level 3 (key 7) runs before a
            // looping task at level 3 (key 6), which runs before anything at level 2. Callers
            // suspend ComThread around it.
            for (int i = 0; i <= ComTaskNumMax; i++)
            {
                if (ComTask[i] != null && ComTask[i].IsRequestDeleteTask)
                {
                    ComTask[i].IsRequestDeleteTask = false;
                    IsTaskIdUsed[ComTask[i].TaskId] = false;
                    ComTask[i] = null;
                    // Only removing the highest slot lowers ComTaskNumMax, and only by one;
                    // emptied slots below it stay within the scanned range.
                    if (i == ComTaskNumMax)
                    {
                        ComTaskNumMax--;
                    }
                }
            }
            // l_wk is indexed by slot. Null slots keep 0, which is harmless because the selection
            // below tests for null first.
            int[] l_wk = new int[TASK_REGISTRATION_LIM];
            for (int i = 0; i <= ComTaskNumMax; i++)
            {
                if (ComTask[i] != null)
                {
                    if (ComTask[i].IsLoop)
                    {
                        l_wk[i] = ComTask[i].Level * 2;
                    }
                    else
                    {
                        l_wk[i] = ComTask[i].Level * 2 + 1;
                    }
                }
            }
            int j = 0;
            // Keys above 11 (levels above 5) never match, so such tasks stay in the buffer without
            // being scheduled.
            for (int i = 11; 0 <= i; i--)
            {
                for (int k = 0; k <= ComTaskNumMax; k++)
                {
                    if (ComTask[k] != null && i == l_wk[k])
                    {
                        ComTaskSchedule[j] = k;
                        j++;
                    }
                }
            }

            // j is the number of scheduled tasks, so ComTaskScheduleNumMax is the last valid
            // schedule index, or -1 when nothing is scheduled.
            ComTaskScheduleNumMax = j - 1;
            if (ComTaskRemainder != -1)
            {
                // The remainder is 100 minus the scheduled tasks, for example 97 with three.
                // Unscheduled tasks (keys above 11) are not subtracted.
                ComTaskRemainder = TASK_REGISTRATION_LIM - j;
            }
            // Schedule entries after the last valid one are set to -1.
            for (; j < TASK_REGISTRATION_LIM; j++)
            {
                ComTaskSchedule[j] = -1;
            }
        }
        /// <summary>
        /// 総データ数を取得
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public int GetTotalDataCount(ushort taskId)
        {
            // Linear search by task ID over slots 0 to ComTaskNumMax. An unknown or
            // already-removed ID returns 0, which looks the same as a task with no data.
            for (int i = 0; i <= ComTaskNumMax; i++)
            {
                if (ComTask[i] != null && ComTask[i].TaskId == taskId)
                {
                    return ComTask[i].TotalDataCount;
                }
            }
            return 0;
        }
        /// <summary>
        /// 進捗データ数を取得
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public int GetProgressDataCount(ushort taskId)
        {
            // Same search as GetTotalDataCount; 0 also means the ID was not found.
            for (int i = 0; i <= ComTaskNumMax; i++)
            {
                if (ComTask[i] != null && ComTask[i].TaskId == taskId)
                {
                    return ComTask[i].ProgressDataCount;
                }
            }
            return 0;
        }
        /// <summary>
        /// 進捗通信回数を取得
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public ushort GetProgressComCount(ushort taskId)
        {
            // Same search; an unknown ID returns 0.
            for (int i = 0; i <= ComTaskNumMax; i++)
            {
                if (ComTask[i] != null && ComTask[i].TaskId == taskId)
                {
                    return ComTask[i].ProgressComCount;
                }
            }
            return 0;
        }
        /// <summary>
        /// ダイアログボックス表示
        /// </summary>
        internal bool IsDialogBoxActRead
        {
            get
            {
                // The lock keeps reads and writes of the flag consistent across threads.
                // DialogBoxUpDate returns immediately while the flag is false.
                lock (m_Lock)
                {
                    return m_IsDialogBoxActRead;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_IsDialogBoxActRead = value;
                }
            }
        }
        /// <summary>
        /// ダイアログボックス表示
        /// </summary>
        /// <param name="dispinfo2"></param>
        /// <param name="itemNo"></param>
        /// <param name="dispChNo"></param>
        /// <param name="iswrite"></param>
        /// <returns></returns>
        public string DialogBoxShow(int dispinfo2, int itemNo, int dispChNo, bool iswrite)
        {
            // Same as the full overload with no title, so the dialog keeps its own caption.
            return DialogBoxShow(dispinfo2, itemNo, dispChNo, iswrite, null);
        }

        /// <summary>
        /// ダイアログボックス表示
        /// </summary>
        /// <param name="dispinfo2"></param>
        /// <param name="itemNo"></param>
        /// <param name="dispChNo"></param>
        /// <param name="iswrite"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public string DialogBoxShow(int dispinfo2, int itemNo, int dispChNo, bool iswrite, string title)
        {
            // Shows a modal dialog for Data[itemNo, dispChNo], chosen by dispinfo2: 0 gives a text
            // dialog, 1 to 22 a combo-box dialog, and 101 to 106 one of six numeric dialogs.
            // Values 23 to 100 pass the range check but match no dialog and return null. In write
            // mode it returns the confirmed value as a string; in read mode, or after a cancel, it
            // returns null.
            string l_ret = null;
            if (0 > dispinfo2 || dispinfo2 > DISP_INFO2_DIALOGBOX_MAX)
                return l_ret;
            // Disabled items, and items with an empty Str, open nothing and return null.
            if (Data[itemNo, dispChNo].IsEnable == false)
                return l_ret;
            if (dispinfo2 == 0)
            {
                if (Data[itemNo, dispChNo].Str == "")
                    return l_ret;
                m_dialogbox0 = new CDialogBoxNo(this, iswrite, Data[itemNo, dispChNo].Str);
                if (null != title)
                {
                    m_dialogbox0.Text = title;
                }
                if (iswrite)
                {
                    if (DialogResult.OK == m_dialogbox0.ShowDialog())
                    {
                        l_ret = m_dialogbox0.SetDataStr;
                    }
                }
                else
                {
                    // Read mode stores the item, channel and dialog number so DialogBoxUpDate can
                    // refresh the dialog while ShowDialog blocks. These fields are not cleared
                    // when the dialog closes.
                    m_itemNo = itemNo;
                    m_dispChNo = dispChNo;
                    m_DialogNo = dispinfo2;
                    // CenterParent is set only in read mode; write-mode dialogs keep their own
                    // start position.
                    m_dialogbox0.StartPosition = FormStartPosition.CenterParent;
                    m_dialogbox0.ShowDialog();
                }
                // The field is nulled after Dispose, so a later DialogBoxUpDate finds null and its
                // catch discards the update.
                m_dialogbox0.Dispose();
                m_dialogbox0 = null;
            }
            else
            {
                int l_dispValue;
                try
                {
                    if (Data[itemNo, dispChNo].Str == "")
                        return l_ret;
                    // DispInfo1 decides how Str is parsed: 0 decimal, 1 hexadecimal, 2 binary.
                    // Example: "1A" with 1 gives 26, and "101" with 2 gives 5. Any other DispInfo1
                    // is treated as text, and no dialog opens.
                    switch (Data[itemNo, dispChNo].DispInfo1)
                    {
                        case 0://十進数
                            l_dispValue = Int32.Parse(Data[itemNo, dispChNo].Str);
                            break;
                        case 1://十六進数
                            l_dispValue = System.Convert.ToInt32(Data[itemNo, dispChNo].Str, 16);
                            break;
                        case 2://二進数
                            l_dispValue = System.Convert.ToInt32(Data[itemNo, dispChNo].Str, 2);
                            break;
                        default://文字列
                            return l_ret;
                    }
                }
                catch
                {
                    // A Str that does not parse in the chosen base, or overflows Int32, returns
                    // null instead of opening a dialog.
                    return l_ret;
                }
                // dispinfo2 is at least 1 here, so this branch covers 1 to DISP_INFO2_COMBOBOX_MAX
                // (22).
                if (dispinfo2 <= DISP_INFO2_COMBOBOX_MAX)
                {
                    m_dialogboxCombo = new CDialogBoxCombo(this, iswrite, l_dispValue, dispinfo2);
                    if (null != title)
                    {
                        m_dialogboxCombo.Text = title;
                    }
                    if (iswrite)
                    {
                        if (DialogResult.OK == m_dialogboxCombo.ShowDialog())
                        {
                            // The combo result is returned in decimal whatever DispInfo1 says,
                            // unlike the numeric dialogs below, which format back into the item's
                            // base.
                            l_ret = m_dialogboxCombo.SetDataVal.ToString();
                        }
                    }
                    else
                    {
                        m_itemNo = itemNo;
                        m_dispChNo = dispChNo;
                        m_DialogNo = dispinfo2;
                        m_dialogboxCombo.StartPosition = FormStartPosition.CenterParent;
                        m_dialogboxCombo.ShowDialog();
                    }
                    m_dialogboxCombo.Dispose();
                    m_dialogboxCombo = null;
                }
                else
                {
                    // Cases 101 to 106 follow one pattern: open the matching dialog with the
                    // parsed value, and in write mode convert SetDataVal back into the item's
                    // base.
                    switch (dispinfo2)
                    {
                        case 101:
                            m_dialogbox1 = new CDialogBoxNo1(this, iswrite, l_dispValue);
                            if (null != title)
                            {
                                m_dialogbox1.Text = title;
                            }
                            if (iswrite)
                            {
                                if (DialogResult.OK == m_dialogbox1.ShowDialog())
                                {
                                    // Example: with DispInfo1 set to 1, a SetDataVal of 255 gives
                                    // "ff", because Convert.ToString with base 16 writes lowercase
                                    // digits; with 2, the value 5 gives "101". A negative value
                                    // such as -1 comes out in two's complement, "ffffffff".
                                    switch (Data[itemNo, dispChNo].DispInfo1)
                                    {
                                        case 0:
                                            l_ret = m_dialogbox1.SetDataVal.ToString();
                                            break;
                                        case 1:
                                            l_ret = System.Convert.ToString((int)m_dialogbox1.SetDataVal, 16);
                                            break;
                                        case 2:
                                            l_ret = System.Convert.ToString((int)m_dialogbox1.SetDataVal, 2);
                                            break;
                                        default:
                                            l_ret = m_dialogbox1.SetDataVal.ToString();
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                m_itemNo = itemNo;
                                m_dispChNo = dispChNo;
                                m_DialogNo = dispinfo2;
                                m_dialogbox1.StartPosition = FormStartPosition.CenterParent;
                                m_dialogbox1.ShowDialog();
                            }
                            m_dialogbox1.Dispose();
                            m_dialogbox1 = null;
                            break;
                        case 102:
                            m_dialogbox2 = new CDialogBoxNo2(this, iswrite, l_dispValue);
                            if (null != title)
                            {
                                m_dialogbox2.Text = title;
                            }
                            if (iswrite)
                            {
                                if (DialogResult.OK == m_dialogbox2.ShowDialog())
                                {
                                    switch (Data[itemNo, dispChNo].DispInfo1)
                                    {
                                        case 0:
                                            l_ret = m_dialogbox2.SetDataVal.ToString();
                                            break;
                                        case 1:
                                            l_ret = System.Convert.ToString((int)m_dialogbox2.SetDataVal, 16);
                                            break;
                                        case 2:
                                            l_ret = System.Convert.ToString((int)m_dialogbox2.SetDataVal, 2);
                                            break;
                                        default:
                                            l_ret = m_dialogbox2.SetDataVal.ToString();
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                m_itemNo = itemNo;
                                m_dispChNo = dispChNo;
                                m_DialogNo = dispinfo2;
                                m_dialogbox2.StartPosition = FormStartPosition.CenterParent;
                                m_dialogbox2.ShowDialog();
                            }
                            m_dialogbox2.Dispose();
                            m_dialogbox2 = null;
                            break;
                        case 103:
                            m_dialogbox3 = new CDialogBoxNo3(this, iswrite, l_dispValue);
                            if (null != title)
                            {
                                m_dialogbox3.Text = title;
                            }
                            if (iswrite)
                            {
                                if (DialogResult.OK == m_dialogbox3.ShowDialog())
                                {
                                    switch (Data[itemNo, dispChNo].DispInfo1)
                                    {
                                        case 0:
                                            l_ret = m_dialogbox3.SetDataVal.ToString();
                                            break;
                                        case 1:
                                            l_ret = System.Convert.ToString((int)m_dialogbox3.SetDataVal, 16);
                                            break;
                                        case 2:
                                            l_ret = System.Convert.ToString((int)m_dialogbox3.SetDataVal, 2);
                                            break;
                                        default:
                                            l_ret = m_dialogbox3.SetDataVal.ToString();
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                m_itemNo = itemNo;
                                m_dispChNo = dispChNo;
                                m_DialogNo = dispinfo2;
                                m_dialogbox3.StartPosition = FormStartPosition.CenterParent;
                                m_dialogbox3.ShowDialog();
                            }
                            m_dialogbox3.Dispose();
                            m_dialogbox3 = null;
                            break;
                        case 104:
                            m_dialogbox4 = new CDialogBoxNo4(this, iswrite, l_dispValue);
                            if (null != title)
                            {
                                m_dialogbox4.Text = title;
                            }
                            if (iswrite)
                            {
                                if (DialogResult.OK == m_dialogbox4.ShowDialog())
                                {
                                    switch (Data[itemNo, dispChNo].DispInfo1)
                                    {
                                        case 0:
                                            l_ret = m_dialogbox4.SetDataVal.ToString();
                                            break;
                                        case 1:
                                            l_ret = System.Convert.ToString((int)m_dialogbox4.SetDataVal, 16);
                                            break;
                                        case 2:
                                            l_ret = System.Convert.ToString((int)m_dialogbox4.SetDataVal, 2);
                                            break;
                                        default:
                                            l_ret = m_dialogbox4.SetDataVal.ToString();
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                m_itemNo = itemNo;
                                m_dispChNo = dispChNo;
                                m_DialogNo = dispinfo2;
                                m_dialogbox4.StartPosition = FormStartPosition.CenterParent;
                                m_dialogbox4.ShowDialog();
                            }
                            m_dialogbox4.Dispose();
                            m_dialogbox4 = null;
                            break;
                        case 105:
                            m_dialogbox5 = new CDialogBoxNo5(this, iswrite, l_dispValue);
                            if (null != title)
                            {
                                m_dialogbox5.Text = title;
                            }
                            if (iswrite)
                            {
                                if (DialogResult.OK == m_dialogbox5.ShowDialog())
                                {
                                    switch (Data[itemNo, dispChNo].DispInfo1)
                                    {
                                        case 0:
                                            l_ret = m_dialogbox5.SetDataVal.ToString();
                                            break;
                                        case 1:
                                            l_ret = System.Convert.ToString((int)m_dialogbox5.SetDataVal, 16);
                                            break;
                                        case 2:
                                            l_ret = System.Convert.ToString((int)m_dialogbox5.SetDataVal, 2);
                                            break;
                                        default:
                                            l_ret = m_dialogbox5.SetDataVal.ToString();
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                m_itemNo = itemNo;
                                m_dispChNo = dispChNo;
                                m_DialogNo = dispinfo2;
                                m_dialogbox5.StartPosition = FormStartPosition.CenterParent;
                                m_dialogbox5.ShowDialog();
                            }
                            m_dialogbox5.Dispose();
                            m_dialogbox5 = null;
                            break;
                        case 106:
                            m_dialogbox6 = new CDialogBoxNo6(this, iswrite, l_dispValue);
                            if (null != title)
                            {
                                m_dialogbox6.Text = title;
                            }
                            if (iswrite)
                            {
                                if (DialogResult.OK == m_dialogbox6.ShowDialog())
                                {
                                    switch (Data[itemNo, dispChNo].DispInfo1)
                                    {
                                        case 0:
                                            l_ret = m_dialogbox6.SetDataVal.ToString();
                                            break;
                                        case 1:
                                            l_ret = System.Convert.ToString((int)m_dialogbox6.SetDataVal, 16);
                                            break;
                                        case 2:
                                            l_ret = System.Convert.ToString((int)m_dialogbox6.SetDataVal, 2);
                                            break;
                                        default:
                                            l_ret = m_dialogbox6.SetDataVal.ToString();
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                m_itemNo = itemNo;
                                m_dispChNo = dispChNo;
                                m_DialogNo = dispinfo2;
                                m_dialogbox6.StartPosition = FormStartPosition.CenterParent;
                                m_dialogbox6.ShowDialog();
                            }
                            m_dialogbox6.Dispose();
                            m_dialogbox6 = null;
                            break;
                        // dispinfo2 values 23 to 100 end up here and return null without showing
                        // anything.
                        default:
                            break;
                    }
                }
            }
            return l_ret;
        }
        /// <summary>
        /// ダイアログボックスデータ更新
        /// </summary>
        public void DialogBoxUpDate()
        {
            // Pushes the current Data value into the dialog that DialogBoxShow opened in read
            // mode, using the m_DialogNo, m_itemNo and m_dispChNo it stored. It does nothing
            // unless IsDialogBoxActRead is true. Every failure, whether a dialog already closed to
            // null or a Str that no longer parses, is swallowed, leaving the dialog with its old
            // value.
            if (IsDialogBoxActRead == false)
                return;
            try
            {
                if (m_DialogNo == 0)
                {
                    m_dialogbox0.CUpDate(Data[m_itemNo, m_dispChNo].Str);
                    return;
                }
                if (0 < m_DialogNo && m_DialogNo <= DISP_INFO2_COMBOBOX_MAX)
                {
                    // The combo branch always parses Str as decimal.
                    m_dialogboxCombo.CUpDate(Int32.Parse(Data[m_itemNo, m_dispChNo].Str));
                    return;
                }
                int l_dispValue;
                // Same base rules as DialogBoxShow; a text item with any other DispInfo1 leaves
                // the dialog untouched.
                switch (Data[m_itemNo, m_dispChNo].DispInfo1)
                {
                    case 0:
                        l_dispValue = Int32.Parse(Data[m_itemNo, m_dispChNo].Str);
                        break;
                    case 1:
                        l_dispValue = System.Convert.ToInt32(Data[m_itemNo, m_dispChNo].Str, 16);
                        break;
                    case 2:
                        l_dispValue = System.Convert.ToInt32(Data[m_itemNo, m_dispChNo].Str, 2);
                        break;
                    default:
                        return;
                }
                switch (m_DialogNo)
                {
                    case 101:
                        m_dialogbox1.CUpDate(l_dispValue);
                        break;
                    case 102:
                        m_dialogbox2.CUpDate(l_dispValue);
                        break;
                    case 103:
                        m_dialogbox3.CUpDate(l_dispValue);
                        break;
                    case 104:
                        m_dialogbox4.CUpDate(l_dispValue);
                        break;
                    case 105:
                        m_dialogbox5.CUpDate(l_dispValue);
                        break;
                    case 106:
                        m_dialogbox6.CUpDate(l_dispValue);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }
        public const int VERSION = 1;
        /// <summary>
        /// Highest dispinfo2 served by the combo tables and by the combo branch of DialogBoxShow.
        /// </summary>
        public const int DISP_INFO2_COMBOBOX_MAX = 22;

        /// <summary>
        /// DialogBoxShow rejects any dispinfo2 above this.
        /// </summary>
        private const int DISP_INFO2_DIALOGBOX_MAX = 106;
        private const int DISP_INFO2_DIALOGBOX_MIN = 101;

        //タスクID
        public const int TASK_REGISTRATION_LIM = 100;
        /// <summary>
        /// Returned by ComStart when no slot is free. It lies outside the 0 to 99 range of real
        /// task IDs.
        /// </summary>
        public const ushort TASKID_REGISTRATION_ERROR = 0xffff;
        /// <summary>
        /// Marks an empty ComTaskNumMax, and in the constructor every unused ComTaskSchedule entry.
        /// </summary>
        public const int TASK_RESERVE = -1;

        //実効スケジュールテーブルエントリ
        public const int TASK_SCHEDULE_RESERVE = -1;
        //プロトコルID
        public const int PROTOCOL_ID_0_RKCCOM = 0;
        /// <summary>
        /// Values of Config.ProtocolId. 0, 1 and any unknown ID use CCom1 and differ only in
        /// protocol name and monitor display form; 2 uses CTcpIp1.
        /// </summary>
        public const int PROTOCOL_ID_1_MODBUS = 1;
        public const int PROTOCOL_ID_2_MODBUSTCP = 2;

        /// <summary>
        /// Period, in milliseconds, of the watchdog timer that calls Timer1Handle.
        /// </summary>
        public const int TIMER1_SET = 1000;
        //スレッド異常発生後、通信停止までの時間
        public const int WDT_TIME = 2000;
        //WDT_TIME時間を越えても停止しない場合の停止処理
        public const int WDT_COUNT = 2;

        /// <summary>
        /// Dialog state shared by DialogBoxShow and DialogBoxUpDate. Each m_dialogbox field is
        /// non-null only from creation until its Dispose.
        /// </summary>
        bool m_IsDialogBoxActRead;
        int m_DialogNo;
        int m_itemNo;
        int m_dispChNo;
        CDialogBoxNo m_dialogbox0;
        CDialogBoxCombo m_dialogboxCombo;
        CDialogBoxNo1 m_dialogbox1;
        CDialogBoxNo2 m_dialogbox2;
        CDialogBoxNo3 m_dialogbox3;
        CDialogBoxNo4 m_dialogbox4;
        CDialogBoxNo5 m_dialogbox5;
        CDialogBoxNo6 m_dialogbox6;

        /// <summary>
        /// Carries the ID found by ComStart's search out to its return, and is set to
        /// TASKID_REGISTRATION_ERROR on overflow.
        /// </summary>
        ushort m_TaskIdWork;
        /// <summary>
        /// Guards the properties that read or replace these fields. It covers only the field
        /// access, not later work on the arrays or objects that are returned.
        /// </summary>
        object m_Lock;
        int m_VcNum;
        string m_VcFilePath;
        int m_BufferSize;
        bool m_IsActCom;
        CComThread m_ComThread;
        CCom1 m_Com;
        CConfig m_Config;
        CSet m_VcComSet;
        int m_ItemNodeNumMax;
        CItemNode[] m_ItemNode;
        int m_ItemNameNumMax;
        string[] m_ItemName;
        int[] m_DispChNumMax;
        CDispCh[,] m_DispCh;
        int[] m_ModelNo;
        CData[,] m_Data;
        int m_CTypeNumMax;
        CCType[] m_CType;
        /// <summary>
        /// Highest used slot in m_ComTask, or -1 when the buffer is empty.
        /// </summary>
        int m_ComTaskNumMax;
        /// <summary>
        /// Last valid index in m_ComTaskSchedule, or -1.
        /// </summary>
        int m_ComTaskScheduleNumMax;
        /// <summary>
        /// Copy of the latest request passed to ComStart or ComStopStart.
        /// </summary>
        CComTask m_LastComCommand;
        /// <summary>
        /// Fixed buffer of TASK_REGISTRATION_LIM slots; a null slot is free.
        /// </summary>
        CComTask[] m_ComTask;
        /// <summary>
        /// Slot numbers in execution order, as filled by ComTaskReschedule.
        /// </summary>
        int[] m_ComTaskSchedule;
        ushort m_ErrorCounter;
        bool[,] m_IsDispChOnline;
        bool[] m_IsItemNameOnline;
        CVcFileIo m_VcFiles;
        /// <summary>
        /// Free schedule places, or -1 after a failed registration.
        /// </summary>
        int m_ComTaskRemainder;
        /// <summary>
        /// Indexed by task ID, not by slot.
        /// </summary>
        bool[] m_IsTaskIdUsed;
        string m_ProtocolName;
        CTcpIp1 m_TcpIp1;
        CTcpIp1Set m_VcTcpIp1Set;
        CTcpIp2 m_TcpIp2;
        CTcpIp2Set m_VcTcpIp2Set;
        List<CCStat> m_CStat;
        CCStatForm1 m_CStatForm1;
        CLogCStat m_LogCStat;
        CErrorLog m_ErrorLog;
        CMon m_Mon;
        CStat m_Stat;
        int m_DispLocate;
        List<CModelInfo> m_ModelInfo;
        CModelInfo m_SelectInfo;
        int m_ChMax;
        CTaskMonForm m_TaskMonForm;
        /// <summary>
        /// Watchdog timer created in the constructor. Its callback, Timer1Handle, runs on a
        /// thread-pool thread.
        /// </summary>
        System.Threading.Timer m_Timer1;
        /// <summary>
        /// Number of consecutive watchdog ticks that found the communication thread dead.
        /// </summary>
        int m_Timer1Counter;
        int m_ThreadErrorCounter;


        /// <summary>
        /// CVC1
        /// </summary>
        public CVC1()
        {
            // Starts with empty tables: no tasks, every schedule entry -1, every task ID free and
            // the remainder at 100. The model and display tables stay null until the profile is
            // loaded. The timer is created last; its first tick comes at once, but Timer1Handle
            // does nothing until IsActCom becomes true.
            m_Lock = new object();
            m_VcNum = 0;
            m_VcFilePath = "";
            m_BufferSize = CCom1.BUFFER_SIZE_DEFAULT;
            m_IsActCom = false;

            m_ComThread = null;
            m_Com = null;
            m_Config = new CConfig();
            m_VcComSet = new CSet();
            m_ItemNodeNumMax = 0;
            m_ItemNode = null;
            m_ItemNameNumMax = 0;
            m_ItemName = null;
            m_DispChNumMax = null;
            m_DispCh = null;
            m_Data = null;
            m_CTypeNumMax = 0;
            m_CType = null;

            m_ComTaskNumMax = TASK_RESERVE;
            m_ComTaskScheduleNumMax = TASK_SCHEDULE_RESERVE;
            m_LastComCommand = new CComTask();
            m_ComTask = new CComTask[TASK_REGISTRATION_LIM];
            m_ComTaskSchedule = new int[TASK_REGISTRATION_LIM];
            for (int i = 0; i < TASK_REGISTRATION_LIM; i++)
            {
                m_ComTaskSchedule[i] = TASK_RESERVE;
            }
            m_ErrorCounter = 0;
            m_IsDispChOnline = null;
            m_IsItemNameOnline = null;
            m_VcFiles = null;
            m_ComTaskRemainder = TASK_REGISTRATION_LIM;
            m_IsTaskIdUsed = new bool[TASK_REGISTRATION_LIM];
            for (int i = 0; i < TASK_REGISTRATION_LIM; i++)
            {
                m_IsTaskIdUsed[i] = false;
            }
            //RKCCOM
            m_ProtocolName = null;
            m_TcpIp1 = null;
            m_VcTcpIp1Set = new CTcpIp1Set();
            m_TcpIp2 = null;
            m_VcTcpIp2Set = new CTcpIp2Set();
            m_CStat = new List<CCStat>();
            m_CStatForm1 = null;
            m_LogCStat = new CLogCStat(this);

            m_ErrorLog = null;
            m_Mon = null;
            m_Stat = null;
            // 1041 equals 0x411, the value GetComboBoxList maps to the CComboBoxList1041 table.
            // Setup passes this value to the protocol objects.
            m_DispLocate = 1041;

            m_ModelInfo = new List<CModelInfo>();
            m_SelectInfo = new CModelInfo();
            m_ChMax = 0;

            m_TaskMonForm = null;

            AutoResetEvent autoEvent = new AutoResetEvent(false);
            TimerCallback timerDelegate = new TimerCallback(Timer1Handle);
            // The AutoResetEvent is passed as the callback state. The due time of 0 fires the
            // first tick immediately, then every TIMER1_SET (1000) ms.
            m_Timer1 = new System.Threading.Timer(timerDelegate, autoEvent, 0, TIMER1_SET);
            m_Timer1Counter = 0;
            m_ThreadErrorCounter = 0;
        }
        /// <summary>
        /// VCファイル数を取得
        /// </summary>
        public int VcNum
        {
            get { return m_VcNum; }
            set { m_VcNum = value; }
        }
        /// <summary>
        /// VCファイルパスを取得
        /// </summary>
        public string VcFilePath
        {
            get { return m_VcFilePath; }
            set { m_VcFilePath = value; }
        }
        /// <summary>
        /// 受信バッファサイズを取得
        /// </summary>
        public int BufferSize
        {
            get
            {
                // Read by Setup when it constructs the protocol object, so a new size takes effect
                // only on the next Setup.
                lock (m_Lock)
                {
                    return m_BufferSize;
                }
            }
            internal set
            {
                lock (m_Lock)
                {
                    m_BufferSize = value;
                }
            }
        }
        /// <summary>
        /// 通信動作中の状態確認
        /// </summary>
        public bool IsActCom
        {
            get
            {
                // True from a successful Connect until Disconnect. Timer1Handle checks the thread
                // only while it is true, and Disconnect acts only while it is true.
                lock (m_Lock)
                {
                    return m_IsActCom;
                }
            }
            private set
            {
                lock (m_Lock)
                {
                    m_IsActCom = value;
                }
            }
        }
        /// <summary>
        /// 通信スレッド
        /// </summary>
        public CComThread ComThread
        {
            // Null until the first Connect; then created once and kept across Disconnect and
            // Connect.
            get { return m_ComThread; }
        }
        /// <summary>
        /// P04COM
        /// </summary>
        public CCom1 Com
        {
            // Set by Setup for every protocol ID except 2, and cleared by Reset.
            get { return m_Com; }
            internal set { m_Com = value; }
        }
        /// <summary>
        /// 通信定義種別、設定ファイル各種定義値
        /// </summary>
        public CConfig Config
        {
            get { return m_Config; }
            set { m_Config = value; }
        }
        /// <summary>
        /// 通信条件取得
        /// </summary>
        public CSet VcComSet
        {
            get { return m_VcComSet; }
            set { m_VcComSet = value; }
        }
        /// <summary>
        /// 表示項目ノード数を取得
        /// </summary>
        public int ItemNodeNumMax
        {
            get { return m_ItemNodeNumMax; }
            set
            {
                // Negative values are stored as 0. Setup also writes ItemNode[ItemNodeNumMax], so
                // ItemNode needs one more element than this count.
                if (value < 0)
                    value = 0;
                m_ItemNodeNumMax = value;
            }
        }
        /// <summary>
        /// 表示項目ノードを取得
        /// </summary>
        public CItemNode[] ItemNode
        {
            get { return m_ItemNode; }
            set { m_ItemNode = value; }
        }
        /// <summary>
        /// 表示項目名数取得
        /// </summary>
        public int ItemNameNumMax
        {
            get { return m_ItemNameNumMax; }
            set
            {
                // Negative values are stored as 0. IsCommandEnable uses it as the highest valid
                // item index, not as a count.
                if (value < 0)
                    value = 0;
                m_ItemNameNumMax = value;
            }
        }
        /// <summary>
        /// 表示項目名を取得
        /// </summary>
        public string[] ItemName
        {
            get { return m_ItemName; }
            set { m_ItemName = value; }
        }
        /// <summary>
        /// 各モデルの表示チャンネル数を取得
        /// </summary>
        public int[] DispChNumMax
        {
            // For each model, the highest channel index, used inclusively by InitialOrderMain,
            // IsCommandEnable and IniCStat.
            get { return m_DispChNumMax; }
            set { m_DispChNumMax = value; }
        }
        /// <summary>
        /// 各モデルの表示設定を取得
        /// </summary>
        public CDispCh[,] DispCh
        {
            // Indexed [model, channel]. Setup fills each non-null entry's CType by matching
            // ControllerTypeId.
            get { return m_DispCh; }
            set { m_DispCh = value; }
        }
        /// <summary>
        /// 各ノードのモデル番号を取得
        /// </summary>
        public int[] ModelNo
        {
            // Indexed by item number; gives the model whose channel range IsCommandEnable checks.
            get { return m_ModelNo; }
            set { m_ModelNo = value; }
        }
        /// <summary>
        /// 各チャンネルの表示データを取得
        /// </summary>
        public CData[,] Data
        {
            get
            {
                // Indexed [item, channel], which is how DialogBoxShow and DialogBoxUpDate read it.
                lock (m_Lock)
                {
                    return m_Data;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_Data = value;
                }
            }
        }
        /// <summary>
        /// モデルの数を取得
        /// </summary>
        public int CTypeNumMax
        {
            get
            {
                lock (m_Lock)
                {
                    return m_CTypeNumMax;
                }
            }
            set
            {
                // Clamped to 0 through 4: -2 is stored as 0 and 7 as 4.
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    if (4 < value)
                    {
                        value = 4;
                    }
                }
                lock (m_Lock)
                {
                    m_CTypeNumMax = value;
                }
            }
        }
        /// <summary>
        /// モデルの機種定義を取得
        /// </summary>
        public CCType[] CType
        {
            get
            {
                lock (m_Lock)
                {
                    return m_CType;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_CType = value;
                }
            }
        }
        /// <summary>
        /// 通信タスク数の枠
        /// </summary>
        public int ComTaskNumMax
        {
            get
            {
                lock (m_Lock)
                {
                    return m_ComTaskNumMax;
                }
            }
            internal set
            {
                // Clamped to -1 through 99: -5 becomes -1, and 100 becomes 99
                // (TASK_REGISTRATION_LIM - 1).
                if (value < -1)
                {
                    value = -1;
                }
                else if (TASK_REGISTRATION_LIM <= value)
                {
                    value = 99;
                }
                lock (m_Lock)
                {
                    m_ComTaskNumMax = value;
                }
            }
        }
        /// <summary>
        /// 実行優先度に従いタスクテーブルを並べ、
        /// 現在実行可能なエントリの数、配列のサイズ
        /// </summary>
        public int ComTaskScheduleNumMax
        {
            get
            {
                lock (m_Lock)
                {
                    return m_ComTaskScheduleNumMax;
                }
            }
            private set
            {
                // Same clamp as ComTaskNumMax.
                if (value < -1)
                {
                    value = -1;
                }
                else if (TASK_REGISTRATION_LIM <= value)
                {
                    value = 99;
                }
                lock (m_Lock)
                {
                    m_ComTaskScheduleNumMax = value;
                }
            }
        }
        /// <summary>
        /// 最後の要求で設定された通信コマンド
        /// </summary>
        public CComTask LastComCommand
        {
            get
            {
                lock (m_Lock)
                {
                    return m_LastComCommand;
                }
            }
            private set
            {
                lock (m_Lock)
                {
                    m_LastComCommand = value;
                }
            }
        }
        /// <summary>
        /// コマンドバッファ
        /// </summary>
        public CComTask[] ComTask
        {
            get
            {
                lock (m_Lock)
                {
                    // The lock protects only reading the array reference. Slot contents are
                    // changed inside the ComThread suspensions in the task methods above.
                    return m_ComTask;
                }
            }
            internal set
            {
                lock (m_Lock)
                {
                    m_ComTask = value;
                }
            }
        }
        /// <summary>
        /// 実施優先度順に
        /// 現在実行可能なエントリへのポインタ
        /// </summary>
        public int[] ComTaskSchedule
        {
            get
            {
                lock (m_Lock)
                {
                    // After a reschedule, entries 0 to ComTaskScheduleNumMax hold slot numbers and
                    // the rest are -1.
                    return m_ComTaskSchedule;
                }
            }
            internal set
            {
                lock (m_Lock)
                {
                    m_ComTaskSchedule = value;
                }
            }
        }
        /// <summary>
        /// コントローラに対する通信エラー回数取得
        /// </summary>
        public ushort ErrorCounter
        {
            get
            {
                lock (m_Lock)
                {
                    // Reset to 0 by Connect when communication is not yet active.
                    return m_ErrorCounter;
                }
            }
            internal set
            {
                lock (m_Lock)
                {
                    m_ErrorCounter = value;
                }
            }
        }

        /// <summary>
        /// チャンネル単位の有効性パタン
        /// </summary>
        public bool[,] IsDispChOnline
        {
            get
            {
                // Indexed [model, channel]. Setup sets an entry to true where the profile defines
                // a DispCh.
                lock (m_Lock)
                {
                    return m_IsDispChOnline;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_IsDispChOnline = value;
                }
            }
        }

        /// <summary>
        /// 表示項目単位の有効範囲ビットマスク
        /// </summary>
        public bool[] IsItemNameOnline
        {
            get
            {
                lock (m_Lock)
                {
                    return m_IsItemNameOnline;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_IsItemNameOnline = value;
                }
            }
        }
        /// <summary>
        /// データファイル
        /// </summary>
        public CVcFileIo VcFiles
        {
            get
            {
                lock (m_Lock)
                {
                    // Null before Setup and after Reset. ComSetDialog does nothing while it is
                    // null, and Renew writes nothing.
                    return m_VcFiles;
                }
            }
        }
        /// <summary>
        /// コマンド発行領域の残り
        /// -1で登録済みコマンドが多くオーバーフローしたことを表す
        /// </summary>
        public int ComTaskRemainder
        {
            get
            {
                lock (m_Lock)
                {
                    // Polled by InitialOrderMain, which waits while it is below 1. Recomputed by
                    // ComTaskReschedule unless it holds -1.
                    return m_ComTaskRemainder;
                }
            }
            internal set
            {
                lock (m_Lock)
                {
                    m_ComTaskRemainder = value;
                }
            }
        }
        /// <summary>
        /// TaskIdの使用状況を確認するテーブル
        /// </summary>
        internal bool[] IsTaskIdUsed
        {
            get
            {
                // Entry n is true while task ID n is held by a slot. ComStart takes the lowest
                // entry that is false.
                lock (m_Lock)
                {
                    return m_IsTaskIdUsed;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_IsTaskIdUsed = value;
                }
            }
        }
        /// <summary>
        /// プロトコル名取得
        /// </summary>
        public string ProtocolName
        {
            // Set by Setup from the protocol class matching Config.ProtocolId; empty for an
            // unknown ID.
            get { return m_ProtocolName; }
            internal set { m_ProtocolName = value; }
        }

        //TcpIp1取得 ver1.6.4.3変更
        public CTcpIp1 TcpIp1
        {
            // Created by Setup for protocol ID 2, from m_BufferSize and VcTcpIp1Set.
            get { return m_TcpIp1; }
            internal set { m_TcpIp1 = value; }
        }
        //TcpIp1設定情報取得addback ver1.6.4.3変更
        public CTcpIp1Set VcTcpIp1Set
        {
            get { return m_VcTcpIp1Set; }
            set { m_VcTcpIp1Set = value; }
        }
        //TcpIp2取得 ver1.6.4.3変更
        public CTcpIp2 TcpIp2
        {
            get { return m_TcpIp2; }
            internal set { m_TcpIp2 = value; }
        }
        //TcpIp2設定情報取得addback ver1.6.4.3変更
        public CTcpIp2Set VcTcpIp2Set
        {
            get { return m_VcTcpIp2Set; }
            set { m_VcTcpIp2Set = value; }
        }


        /// <summary>
        /// CStatリストをセット
        /// </summary>
        public List<CCStat> CStat
        {
            // Rebuilt by IniCStat with one entry per run of channels sharing a controller address;
            // Reset sets it to null.
            get { return m_CStat; }
            internal set { m_CStat = value; }
        }
        /// <summary>
        /// 通信状態一覧ダイアログ
        /// </summary>
        public CCStatForm1 CStatForm1
        {
            // Single instance managed by OpenCStatForm1 and CloseCStatForm1.
            get { return m_CStatForm1; }
            set { m_CStatForm1 = value; }
        }
        /// <summary>
        /// CStatエラー履歴格納クラスアクセスデバイス
        /// </summary>
        public CLogCStat LogCStat
        {
            get { return m_LogCStat; }
            set { m_LogCStat = value; }
        }
        /// <summary>
        /// 通信ログアクセスデバイス
        /// </summary>
        public CErrorLog ErrorLog
        {
            // Taken from whichever protocol object Setup creates, as are Mon and Stat.
            get { return m_ErrorLog; }
            private set { m_ErrorLog = value; }
        }
        /// <summary>
        /// 通信モニタダイアログアクセスデバイス
        /// </summary>
        public CMon Mon
        {
            get { return m_Mon; }
            set { m_Mon = value; }
        }
        /// <summary>
        /// エラー統計ダイアログアクセスデバイス
        /// </summary>
        public CStat Stat
        {
            get { return m_Stat; }
            set { m_Stat = value; }
        }
        /// <summary>
        /// ダイアログ表示言語切換え
        /// </summary>
        public int DispLocate
        {
            // Setup hands this value to the protocol object it creates, so a change reaches that
            // object only on the next Setup. GetResultMessage reads it on every call.
            get { return m_DispLocate; }
            set { m_DispLocate = value; }
        }

        /// <summary>
        /// 各モデルのチャンネル数
        /// </summary>
        public List<CModelInfo> ModelInfo
        {
            get { return m_ModelInfo; }
            set { m_ModelInfo = value; }
        }

        /// <summary>
        /// 選択されているモデルの情報
        /// ※各モデル毎の最初の表示CHと表示可能なCH数
        /// </summary>
        public CModelInfo SelectInfo
        {
            get { return m_SelectInfo; }
            set { m_SelectInfo = value; }
        }

        /// <summary>
        /// 有効なモデルの最大CH数
        /// </summary>
        public int ChMax
        {
            get { return m_ChMax; }
            set { m_ChMax = value; }
        }

        /// <summary>
        /// VIのスレッドにおける異常発生カウンター
        /// </summary>
        public int ThreadErrorCounter
        {
            // Cleared at the start of every Connect.
            get { return m_ThreadErrorCounter; }
            internal set { m_ThreadErrorCounter = value; }
        }

        /// <summary>
        /// VI用のスレッドで異常を検知した場合の処理
        /// </summary>
        /// <param name="stateTimer"></param>
        internal void Timer1Handle(Object stateTimer)
        {
            // Watchdog for the communication thread. While communication is active, a thread that
            // is no longer alive is counted, and once the count passes WDT_COUNT the connection is
            // closed and reopened. Example: three consecutive dead ticks count 1, 2, 3; at 3,
            // which exceeds 2, it restarts about three seconds after the first failed check. Any
            // tick that finds the thread alive, or communication inactive, resets the count.
            bool isOK = true;
            if (IsActCom)
            {
                if (m_ComThread != null && m_ComThread.Thread != null)
                {
                    if (false == m_ComThread.Thread.IsAlive)
                    {
                        m_Timer1Counter++;
                        if (WDT_COUNT < m_Timer1Counter)
                        {
                            ThreadErrorCounter++;
                            // Disconnect comes first because Connect opens the port only while
                            // IsActCom is false, and Disconnect clears IsActCom after stopping the
                            // tasks and the thread.
                            Disconnect();
                            Connect();
                            m_Timer1Counter = 0;
                        }
                        else
                        {
                            isOK = false;
                        }
                    }
                }
            }
            if (isOK)
            {
                m_Timer1Counter = 0;
            }
        }

        /// <summary>
        /// VIセットアップ
        /// </summary>
        /// <returns>成否ｆ</returns>
        public bool Setup()
        {
            // Loads the profile named by VcFilePath, derives the item and channel tables, creates
            // the protocol object for Config.ProtocolId and builds the status list. It returns
            // false only for an empty path. It must run before Connect, which works through the
            // protocol object created here.
            if (VcFilePath == "")
            {
                return false;
            }

            m_VcFiles = new CVcFileIo(VcFilePath);
            // SetVcProfile is given this instance. The code below then reads ItemNode, DispCh,
            // CType and the counts, so they must be filled by this point.
            m_VcFiles.SetVcProfile(this);

            int l_itemNodeNumMax = 0;
            // Turns per-node lengths into start indices: lengths 3, 5 and 2 give tops 0, 3 and 8,
            // and the extra entry at ItemNodeNumMax gets 10, one past the last item.
            for (int i = 0; i < ItemNodeNumMax; i++)
            {
                ItemNode[i].ItemNumTop = l_itemNodeNumMax;
                l_itemNodeNumMax = l_itemNodeNumMax + ItemNode[i].ItemNumLen;
            }
            ItemNode[ItemNodeNumMax].ItemNumTop = l_itemNodeNumMax;
            int i1, j1, k1, m1;
            i1 = 0;
            // Rows come from the length of the CType array and columns from the second dimension
            // of DispCh.
            k1 = m_CType.Length;
            m1 = m_DispCh.GetLength(1);
            m_IsDispChOnline = new bool[k1, m1];
            while (i1 < k1)
            {
                for (j1 = 0; j1 < m1; j1++)
                {
                    if (null != DispCh[i1, j1])
                    {
                        m_IsDispChOnline[i1, j1] = true;
                    }
                    else
                    {
                        m_IsDispChOnline[i1, j1] = false;
                    }
                }
                i1++;
            }
            // dispCtypeへのcType格納
            for (i1 = 0; i1 < m_CType.Length; i1++)
            {
                for (j1 = 0; j1 < m_DispCh.GetLength(1); j1++)
                {
                    if (m_DispCh[i1, j1] != null)
                    {
                        // The first model definition with a matching TypeId wins. A channel whose
                        // ControllerTypeId matches none keeps whatever CType it already had.
                        for (k1 = 0; k1 < m_CType.Length; k1++)
                        {
                            CCType cType = m_CType[k1];
                            if (cType != null &&
                                cType.TypeId == m_DispCh[i1, j1].ControllerTypeId)
                            {
                                m_DispCh[i1, j1].CType = cType;
                                break;
                            }
                        }
                    }
                }
            }

            for (i1 = 0; i1 < m_CType.Length; i1++)
            {
                CCType cType = m_CType[i1];
                if (cType != null)
                {
                    //ver1.10.5.1 スケジュール対応
                    for (j1 = 0; j1 < cType.ChDataLength.Length; j1++)
                    {
                        // A per-channel data block with no length set gets IncludeChNumMax + 1,
                        // for example 8 when IncludeChNumMax is 7.
                        if (cType.IsChData[j1] && cType.ChDataLength[j1] <= 0)
                        {
                            cType.ChDataLength[j1] = cType.IncludeChNumMax + 1;
                        }
                    }
                }
            }

            // 通信基準をインスタンス化する

            switch (Config.ProtocolId)
            {
                // Protocols 0, 1 and any unknown ID share CCom1; only 2 builds CTcpIp1. The VC's
                // settings are copied into the new object, and the log, monitor and statistics
                // objects are taken from it, so these properties follow the active protocol.
                case PROTOCOL_ID_0_RKCCOM:
                case PROTOCOL_ID_1_MODBUS:
                default:
                    m_Com = new CCom1(m_BufferSize);
                    CSet.Copy(m_Com.Set, m_VcComSet);
                    m_Com.DispLocate = DispLocate;
                    m_ErrorLog = m_Com.ErrorLog;
                    m_Mon = m_Com.Mon;
                    m_Stat = m_Com.Stat;
                    break;
                case PROTOCOL_ID_2_MODBUSTCP:
                    m_TcpIp1 = new CTcpIp1(m_BufferSize);
                    CTcpIp1Set.Copy(m_TcpIp1.Set, m_VcTcpIp1Set);
                    m_TcpIp1.DispLocate = DispLocate;
                    m_ErrorLog = m_TcpIp1.ErrorLog;
                    m_Mon = m_TcpIp1.Mon;
                    m_Stat = m_TcpIp1.Stat;
                    break;
            }
            switch (Config.ProtocolId)
            {
                case PROTOCOL_ID_0_RKCCOM:
                    // Unlike the switch above, an unknown ID gets an empty name here.
                    m_ProtocolName = CLorbedexCom1.GetProtocolName(DispLocate);
                    break;
                case PROTOCOL_ID_1_MODBUS:
                    m_ProtocolName = CModbus1.GetProtocolName(DispLocate);
                    break;
                case PROTOCOL_ID_2_MODBUSTCP:
                    m_ProtocolName = CModbusTcp1.GetProtocolName(DispLocate);
                    break;
                default:
                    m_ProtocolName = "";
                    break;
            }
            // IniCStat relies on the CType links set above.
            IniCStat();
            return true;
        }

        /// <summary>
        /// 通信状態一覧ダイアログに渡すデータを初期化する
        /// </summary>
        private void IniCStat()
        {
            // Rebuilds CStat with one entry per run of consecutive channels that share a
            // controller address within each model. Example: addresses 1, 1, 2, 2, 2 on channels 0
            // to 4 give two entries, {0, 1} and {2, 3, 4}; addresses 1, 2, 1 give three, because
            // each channel is compared only with the current entry. Channel 0 of every model
            // always opens an entry, so every model needs DispCh[model, 0] with its CType set.
            int addressPrev; CCStat cStat;
            int j1;
            //通信状態格納リスト作り直し
            CStat = new List<CCStat>();
            for (int i1 = 0; i1 < CType.Length; i1++)
            {
                j1 = 0;
                cStat = new CCStat();
                cStat.Address = DispCh[i1, j1].ControllerAddress;
                cStat.TypeId = DispCh[i1, j1].CType.TypeId;
                cStat.CType = DispCh[i1, j1].CType;
                cStat.DispCh.Add(j1);
                cStat.IxModel = i1;
                CStat.Add(cStat);
                j1++;
                while (j1 <= DispChNumMax[i1])
                {
                    // cStat still refers to the current entry, so the comparison is with the
                    // address that opened it.
                    if (DispCh[i1, j1].ControllerAddress != cStat.Address)
                    {
                        cStat = new CCStat();
                        cStat.Address = DispCh[i1, j1].ControllerAddress;
                        cStat.TypeId = DispCh[i1, j1].CType.TypeId;
                        cStat.CType = DispCh[i1, j1].CType;
                        cStat.DispCh.Add(j1);
                        cStat.IxModel = i1;
                        CStat.Add(cStat);
                    }
                    else
                    {
                        cStat.DispCh.Add(j1);
                    }
                    j1++;
                }
            }

        }

        /// <summary>
        /// VCリセット
        /// </summary>
        public void Reset()
        {
            //通信状態ダイアログ
            CloseCStatForm1();

            //通信モニタ
            switch (Config.ProtocolId)
            {
                // Tears down in order: the status form, then the active protocol's monitor dialog,
                // then the connection through Disconnect. After that it drops the profile, the
                // CCom1 object and the status list.
                case PROTOCOL_ID_0_RKCCOM:
                case PROTOCOL_ID_1_MODBUS:
                default:
                    if (null != m_Com)
                    {
                        if (null != m_Com.ComMonForm)
                        {
                            m_Com.ComMonCloseDialog();
                        }
                    }
                    break;

                case PROTOCOL_ID_2_MODBUSTCP:
                    if (null != m_TcpIp1)
                    {
                        if (null != m_TcpIp1.ComMonForm)
                        {
                            m_TcpIp1.ComMonCloseDialog();
                        }
                    }
                    break;
            }

            //通信スレッド
            Disconnect();

            // These are cleared only after Disconnect, which still uses Com to close the
            // connection.
            m_VcFiles = null;
            m_Com = null;

            //通信状態一覧クラス
            m_CStat = null;
        }
        /// <summary>
        /// Verアップ
        /// </summary>
        public void Renew()
        {
            // Writes the profile back to VcFilePath. It does nothing before Setup or after Reset.
            if (null != m_VcFiles)
            {
                m_VcFiles.WriteVcProFile(VcFilePath);
            }
        }
        /// <summary>
        /// 通信条件設定ダイアログを表示
        /// </summary>
        /// <returns></returns>
        public bool ComSetDialog()
        {
            // Opens the settings dialog of the active protocol object, but only after Setup has
            // set m_VcFiles and when that object exists. On confirmation the edited settings are
            // copied back into m_VcComSet or m_VcTcpIp1Set, which Setup copies into the next
            // protocol object it creates.
            bool result = false;

            switch (Config.ProtocolId)
            {
                case PROTOCOL_ID_0_RKCCOM:
                case PROTOCOL_ID_1_MODBUS:
                default:
                    if (null != m_VcFiles && null != Com)
                    {
                        result = Com.ComSetDialog();
                        if (result)
                        {
                            CSet.Copy(m_VcComSet, Com.Set);
                        }
                    }
                    break;

                case PROTOCOL_ID_2_MODBUSTCP:
                    if (null != m_VcFiles && null != TcpIp1)
                    {
                        result = TcpIp1.ComSetDialog();
                        if (result)
                        {
                            CTcpIp1Set.Copy(m_VcTcpIp1Set, TcpIp1.Set);
                        }
                    }
                    break;
            }
            return result;
        }
        //通信条件設定ダイアログを１行２列７文字表示
        /// <summary>
        /// 通信条件設定ダイアログを１行２列７文字表示
        /// </summary>
        /// <param name="title"></param>
        /// <param name="icon"></param>
        /// <returns></returns>
        public bool ComSetDialog(string title, Icon icon)
        {
            // Same flow as the parameterless overload, with a caption and icon passed to the
            // dialog.
            bool result = false;

            switch (Config.ProtocolId)
            {
                case PROTOCOL_ID_0_RKCCOM:
                case PROTOCOL_ID_1_MODBUS:
                default:
                    if (null != m_VcFiles && null != Com)
                    {
                        result = Com.ComSetDialog(title, icon);
                        if (result)
                        {
                            CSet.Copy(m_VcComSet, Com.Set);
                        }
                    }
                    break;
                case PROTOCOL_ID_2_MODBUSTCP:
                    if (null != m_VcFiles && null != TcpIp1)
                    {
                        result = TcpIp1.ComSetDialog(title, icon);
                        if (result)
                        {
                            CTcpIp1Set.Copy(m_VcTcpIp1Set, TcpIp1.Set);
                        }
                    }
                    break;
            }
            return result;
        }
        //モニタダイアログ表示
        /// <summary>
        /// 通信モニタダイアログを表示する
        /// </summary>
        public void ComMonOpenDialog()
        {
            switch (Config.ProtocolId)
            {
                case PROTOCOL_ID_0_RKCCOM:
                default:
                    if (null != Com)
                    {
                        // LORBEDEX communication shows monitor data in form 0. Both Modbus variants use
                        // form 1.
                        Com.Mon.DispDataForm = 0;
                        Com.ComMonOpenDialog();
                    }
                    break;
                case PROTOCOL_ID_1_MODBUS:
                    if (null != Com)
                    {
                        Com.Mon.DispDataForm = 1;
                        Com.ComMonOpenDialog();
                    }
                    break;
                case PROTOCOL_ID_2_MODBUSTCP:
                    if (null != TcpIp1)
                    {
                        TcpIp1.Mon.DispDataForm = 1;
                        TcpIp1.ComMonOpenDialog();
                    }
                    break;
            }
        }
        /// <summary>
        /// 通信モニタダイアログを表示する
        /// </summary>
        public void ComMonOpenDialog(string title, Icon icon)
        {
            // Same choice of DispDataForm per protocol as the parameterless overload.
            switch (Config.ProtocolId)
            {
                case PROTOCOL_ID_0_RKCCOM:
                default:
                    if (null != Com)
                    {
                        Com.Mon.DispDataForm = 0;
                        Com.ComMonOpenDialog(title, icon);
                    }
                    break;
                case PROTOCOL_ID_1_MODBUS:
                    if (null != Com)
                    {
                        Com.Mon.DispDataForm = 1;
                        Com.ComMonOpenDialog(title, icon);
                    }
                    break;
                case PROTOCOL_ID_2_MODBUSTCP:
                    if (null != TcpIp1)
                    {
                        TcpIp1.Mon.DispDataForm = 1;
                        TcpIp1.ComMonOpenDialog(title, icon);
                    }
                    break;
            }
        }
        /// <summary>
        /// 通信モニタダイアログを閉じる
        /// </summary>
        public void ComMonCloseDialog()
        {
            // Closes the monitor of the active protocol only, using the same protocol split as
            // Reset.
            switch (Config.ProtocolId)
            {
                case PROTOCOL_ID_0_RKCCOM:
                case PROTOCOL_ID_1_MODBUS:
                default:
                    if (null != Com)
                    {
                        Com.ComMonCloseDialog();
                    }
                    break;
                case PROTOCOL_ID_2_MODBUSTCP:
                    if (null != TcpIp1)
                    {
                        TcpIp1.ComMonCloseDialog();
                    }
                    break;
            }
        }
        /// <summary>
        /// タスクモニタダイアログを表示する
        /// </summary>
        public void TaskMonDialog()
        {
            // Creates and shows a new modeless task monitor on every call; the field keeps only
            // the latest form.
            m_TaskMonForm = new CTaskMonForm(this);
            m_TaskMonForm.Show();
        }

        /// <summary>
        /// 通信オープン
        /// </summary>
        public void Connect()
        {
            // Opens the active protocol and, on success, marks communication active, starts the
            // thread and queues the initial reads. When communication is already active, only the
            // error counter and the status-form record are reset. InitialOrderMain runs on the
            // caller's thread and can block for up to 10 seconds per request while the buffer is
            // full.
            ThreadErrorCounter = 0;

            // The thread object is created once and reused after Disconnect.
            if (null == m_ComThread)
            {
                m_ComThread = new CComThread(this);
            }
            if (false == IsActCom)
            {
                ErrorCounter = 0;
                switch (Config.ProtocolId)
                {
                    case PROTOCOL_ID_0_RKCCOM:
                    case PROTOCOL_ID_1_MODBUS:
                    default:
                        if (null != Com)
                        {
                            Com.Connect();
                            // Success is judged by the protocol object's own Stat.IsActCom after
                            // its Connect.
                            if (Com.Stat.IsActCom)
                            {
                                // IsActCom is set before the initial reads are queued; from here
                                // on Disconnect will stop tasks and the watchdog will check the
                                // thread.
                                IsActCom = true;

                                ComThread.StartThread();
                                InitialOrderMain();
                            }
                            else
                            {
                                Disconnect();
                            }
                        }
                        break;
                    case PROTOCOL_ID_2_MODBUSTCP:
                        if (null != TcpIp1)
                        {
                            TcpIp1.Connect();
                            if (TcpIp1.Stat.IsActCom)
                            {
                                IsActCom = true;
                                ComThread.StartThread();
                                InitialOrderMain();
                            }
                            else
                            {
                                Disconnect();
                            }
                        }
                        break;
                }
            }
            // Runs whether or not the connection succeeded.
            if (null != m_CStatForm1)
            {
                m_CStatForm1.ClearErrorRecord();
            }


        }
        /// <summary>
        /// 通信クローズ
        /// </summary>
        public void Disconnect()
        {
            // Acts only while IsActCom is true. Tasks are stopped first, while the thread object
            // still exists, then IsActCom is cleared, the thread is stopped and the protocol is
            // closed, in that order.
            if (true == IsActCom)
            {
                //ver1.46変更 通信停止したら通信タスクを務めて開放する。
                ComStop();
                IsActCom = false;
                if (null != ComThread)
                {
                    ComThread.StopThread();
                }
                switch (Config.ProtocolId)
                {
                    case PROTOCOL_ID_0_RKCCOM:
                    case PROTOCOL_ID_1_MODBUS:
                    default:
                        if (null != Com)
                        {
                            Com.Disconnect();
                        }
                        break;
                    case PROTOCOL_ID_2_MODBUSTCP:
                        if (null != TcpIp1)
                        {
                            TcpIp1.Disconnect();
                        }
                        break;

                }
            }

        }
        /// <summary>
        /// エラー情報を取得
        /// 通信ステータス参照後、ステータスをクリアする。
        /// </summary>
        /// <returns></returns>
        public int GetErrorStatus()
        {
            // Read-and-clear: a second call returns 0 unless a new status was stored in between.
            // m_ComThread is null until the first Connect.
            int l_ret = m_ComThread.ErrorStatus;
            m_ComThread.ErrorStatus = 0;
            return l_ret;
        }
        public void ComAddressSetDialog()
        {
        }
        /// <summary>
        /// 通信状態一覧ダイアログを生成
        /// </summary>
        public void OpenCStatForm1(string title)
        {
            // Keeps at most one status form. An existing form is only activated, with any
            // exception from Activate ignored, and title is applied only to a newly created form.
            if (m_CStatForm1 != null)
            {
                try
                {
                    m_CStatForm1.Activate();
                }
                catch
                {
                }
            }
            else
            {
                m_CStatForm1 = new CCStatForm1(this);
                if (title != null)
                {
                    m_CStatForm1.Text = title;
                }
                m_CStatForm1.StartPosition = FormStartPosition.CenterScreen;
                m_CStatForm1.Show();
            }
        }
        /// <summary>
        /// 通信状態一覧ダイアログを解放する
        /// </summary>
        public void CloseCStatForm1()
        {
            // StopRenew is called before Dispose, and the field is nulled so the next
            // OpenCStatForm1 builds a new form.
            if (m_CStatForm1 != null)
            {
                m_CStatForm1.StopRenew();
                m_CStatForm1.Dispose();
                m_CStatForm1 = null;
            }
        }
        /// <summary>
        /// 通信状態一覧ダイアログのタイトルを変更する。
        /// </summary>
        /// <param name="title"></param>
        public void RenewTitleCStatForm1(string title)
        {
            if (m_CStatForm1 != null)
            {
                m_CStatForm1.Text = title;
            }
        }

        //OpenCStatform1中に通信状態一覧ダイアログのコントローラアドレスを変更する。
        /// <summary>
        /// OpenCStatform1中に通信状態一覧ダイアログのコントローラアドレスを変更する。
        /// </summary>
        public void RenewAddressCStatForm1()
        {
            // Rebuilds the status list from the current controller addresses before redrawing.
            // With no form open, nothing is rebuilt.
            if (m_CStatForm1 != null)
            {
                IniCStat();
                m_CStatForm1.DrawFrameController();
            }
        }

        /// <summary>
        /// 通信結果のラベルと文字列を返す
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public string GetResultMessage(int result)
        {
            // The message language follows DispLocate at the time of the call.
            return CData.GetResultMessage(DispLocate, result);
        }

        /// <summary>
        /// VCセーブダイアログを表示しVCをセーブする
        /// </summary>
        public bool Save(string folderPath, string fileName)
        {
            // CSaveState does the work with this VC, the folder and the file name; its result is
            // returned unchanged.
            CSaveState saveState = new CSaveState(this, folderPath, fileName);
            return saveState.Save();
        }
        /// <summary>
        /// Hex digit strings indexed by value: HexS[10] is "A" and HexS[15] is "F".
        /// </summary>
        public static string[] HexS = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };

        /// <summary>
        /// Label table for locate 0x411 (1041), mostly in Japanese; the other three tables have the
        /// same shape.
        /// </summary>
        private static class CComboBoxList1041
        {
            private static string[] m_List1 = new string[] { "0:Off", "1:On" };
            private static string[] m_List2 = new string[] { "0:なし", "1:あり" };
            private static string[] m_List3 = new string[] { "0:不使用", "1:使用" };
            private static string[] m_List4 = new string[] { "0:PID", "1:AT" };
            private static string[] m_List5 = new string[] { "0:Stop", "1:Run" };
            private static string[] m_List6 = new string[] { "0:Run", "1:Stop" };
            private static string[] m_List7 = new string[] { "0:AUTO", "1:MAN" };
            private static string[] m_List8 = new string[] { "0:正動作", "1:逆動作" };
            private static string[] m_List9 = new string[] { "0:Slow", "1:Medium", "2:Fast" };
            private static string[] m_List10 = new string[] { "0:正常", "1:断線", "2:溶着" };
            private static string[] m_List11 = new string[] { "0:出力オフ", "1:マニュアル出力" };
            private static string[] m_List12 = new string[] { "0:ホット", "1:コールド" };
            private static string[] m_List13 = new string[] { "0:非保持", "1:保持" };
            private static string[] m_List14 = new string[] { "0:不使用", "1:モニタ", "2:警報", "3:制御" };
            private static string[] m_List15 = new string[] { "0:50Hz", "1:60Hz" };
            private static string[] m_List16 = new string[] { "0:(Note参照)", "1:(Note参照)" };
            private static string[] m_List17 = new string[] { "0:(Note参照)", "1:(Note参照)", "2:(Note参照)" };
            private static string[] m_List18 = new string[] { "0:(Note参照)", "1:(Note参照)", "2:(Note参照)", "3:(Note参照)" };
            private static string[] m_List19 = new string[] { "0:ローカル", "1:リモート" };
            private static string[] m_List20 = new string[] { "0:通常状態", "1:インターロック解除" };
            private static string[] m_List21 = new string[] { "0:インターロック解除", "1:インターロック状態" };
            private static string[] m_List22 = new string[] { "0:不使用", "1:モニタ", "2:警報", "3:通常" };
            private static string[] m_List23 = new string[] { "0:", "1:" };
            private static string[] m_List24 = new string[] { "0:", "1:" };
            private static string[] m_List25 = new string[] { "0:", "1:" };
            private static string[] m_List26 = new string[] { "0:", "1:" };
            private static string[] m_List27 = new string[] { "0:", "1:" };
            private static string[] m_List28 = new string[] { "0:", "1:" };
            private static string[] m_List29 = new string[] { "0:", "1:" };
            private static string[] m_List30 = new string[] { "0:", "1:" };

            /// <summary>
            /// Index 0 is null so that dispInfo2 indexes directly. Each label starts with the value
            /// it stands for, matching its position: m_List9[2] is "2:Fast".
            /// </summary>
            public static object[] m_List = new object[] {null,m_List1,m_List2,m_List3,
            m_List4,m_List5,m_List6,m_List7,m_List8,
            m_List9,m_List10,m_List11,m_List12,
            m_List13,m_List14,m_List15,m_List16,m_List17,
            m_List18,m_List19,m_List20,m_List21,m_List22,
            m_List23,m_List24,m_List25,m_List26,m_List27,
            m_List28,m_List29,m_List30};
        }

        /// <summary>
        /// Fallback table for any locate not matched, with English labels.
        /// </summary>
        private static class CComboBoxList1033
        {
            private static string[] m_List1 = new string[] { "0:Off", "1:On" };
            private static string[] m_List2 = new string[] { "0:Disable", "1:Enable" };
            private static string[] m_List3 = new string[] { "0:Unused", "1:Used" };
            private static string[] m_List4 = new string[] { "0:PID", "1:AT" };
            private static string[] m_List5 = new string[] { "0:Stop", "1:Run" };
            private static string[] m_List6 = new string[] { "0:Run", "1:Stop" };
            private static string[] m_List7 = new string[] { "0:AUTO", "1:MAN" };
            private static string[] m_List8 = new string[] { "0:Direct", "1:Reverse" };
            private static string[] m_List9 = new string[] { "0:Slow", "1:Medium", "2:Fast" };
            private static string[] m_List10 = new string[] { "0:Normal", "1:Opened", "2:Shorted" };
            private static string[] m_List11 = new string[] { "0:Normal", "1:Manipulated output" };
            private static string[] m_List12 = new string[] { "0:Hot start", "1:Cold start" };
            private static string[] m_List13 = new string[] { "0:Not hold", "1:Hold" };
            private static string[] m_List14 = new string[] { "0:Unused", "1:Monitor", "2:Alarm", "3:Control" };
            private static string[] m_List15 = new string[] { "0:50Hz", "1:60Hz" };
            private static string[] m_List16 = new string[] { "0:(Refer. Note)", "1:(Refer. Note)" };
            private static string[] m_List17 = new string[] { "0:(Refer. Note)", "1:(Refer. Note)", "2:(Refer. Note)" };
            private static string[] m_List18 = new string[] { "0:(Refer. Note)", "1:(Refer. Note)", "2:(Refer. Note)", "3:(Refer. Note)" };
            private static string[] m_List19 = new string[] { "0:Local", "1:Remote" };
            private static string[] m_List20 = new string[] { "0:Normal", "1:Release" };
            private static string[] m_List21 = new string[] { "0:Release", "1:Normal" };
            private static string[] m_List22 = new string[] { "0:Unused", "1:Monitor", "2:Alarm", "3:Normal" };
            private static string[] m_List23 = new string[] { "0:", "1:" };
            private static string[] m_List24 = new string[] { "0:", "1:" };
            private static string[] m_List25 = new string[] { "0:", "1:" };
            private static string[] m_List26 = new string[] { "0:", "1:" };
            private static string[] m_List27 = new string[] { "0:", "1:" };
            private static string[] m_List28 = new string[] { "0:", "1:" };
            private static string[] m_List29 = new string[] { "0:", "1:" };
            private static string[] m_List30 = new string[] { "0:", "1:" };

            public static object[] m_List = new object[] {null,m_List1,m_List2,m_List3,
            m_List4,m_List5,m_List6,m_List7,m_List8,
            m_List9,m_List10,m_List11,m_List12,
            m_List13,m_List14,m_List15,m_List16,m_List17,
            m_List18,m_List19,m_List20,m_List21,m_List22,
            m_List23,m_List24,m_List25,m_List26,m_List27,
            m_List28,m_List29,m_List30};
        }

        /// <summary>
        /// A separate array instance with the same English text as the 1033 table, so
        /// SetComboBoxList can change this locale alone.
        /// </summary>
        private static class CComboBoxList2052
        {
            private static string[] m_List1 = new string[] { "0:Off", "1:On" };
            private static string[] m_List2 = new string[] { "0:Disable", "1:Enable" };
            private static string[] m_List3 = new string[] { "0:Unused", "1:Used" };
            private static string[] m_List4 = new string[] { "0:PID", "1:AT" };
            private static string[] m_List5 = new string[] { "0:Stop", "1:Run" };
            private static string[] m_List6 = new string[] { "0:Run", "1:Stop" };
            private static string[] m_List7 = new string[] { "0:AUTO", "1:MAN" };
            private static string[] m_List8 = new string[] { "0:Direct", "1:Reverse" };
            private static string[] m_List9 = new string[] { "0:Slow", "1:Medium", "2:Fast" };
            private static string[] m_List10 = new string[] { "0:Normal", "1:Opened", "2:Shorted" };
            private static string[] m_List11 = new string[] { "0:Normal", "1:Manipulated output" };
            private static string[] m_List12 = new string[] { "0:Hot start", "1:Cold start" };
            private static string[] m_List13 = new string[] { "0:Not hold", "1:Hold" };
            private static string[] m_List14 = new string[] { "0:Unused", "1:Monitor", "2:Alarm", "3:Control" };
            private static string[] m_List15 = new string[] { "0:50Hz", "1:60Hz" };
            private static string[] m_List16 = new string[] { "0:(Refer. Note)", "1:(Refer. Note)" };
            private static string[] m_List17 = new string[] { "0:(Refer. Note)", "1:(Refer. Note)", "2:(Refer. Note)" };
            private static string[] m_List18 = new string[] { "0:(Refer. Note)", "1:(Refer. Note)", "2:(Refer. Note)", "3:(Refer. Note)" };
            private static string[] m_List19 = new string[] { "0:Local", "1:Remote" };
            private static string[] m_List20 = new string[] { "0:Normal", "1:Release" };
            private static string[] m_List21 = new string[] { "0:Release", "1:Normal" };
            private static string[] m_List22 = new string[] { "0:Unused", "1:Monitor", "2:Alarm", "3:Normal" };
            private static string[] m_List23 = new string[] { "0:", "1:" };
            private static string[] m_List24 = new string[] { "0:", "1:" };
            private static string[] m_List25 = new string[] { "0:", "1:" };
            private static string[] m_List26 = new string[] { "0:", "1:" };
            private static string[] m_List27 = new string[] { "0:", "1:" };
            private static string[] m_List28 = new string[] { "0:", "1:" };
            private static string[] m_List29 = new string[] { "0:", "1:" };
            private static string[] m_List30 = new string[] { "0:", "1:" };

            public static object[] m_List = new object[] {null,m_List1,m_List2,m_List3,
            m_List4,m_List5,m_List6,m_List7,m_List8,
            m_List9,m_List10,m_List11,m_List12,
            m_List13,m_List14,m_List15,m_List16,m_List17,
            m_List18,m_List19,m_List20,m_List21,m_List22,
            m_List23,m_List24,m_List25,m_List26,m_List27,
            m_List28,m_List29,m_List30};
        }

        /// <summary>
        /// Also a separate instance with English text; changes made through locate 0x404 stay in
        /// this table.
        /// </summary>
        private static class CComboBoxList1028
        {
            private static string[] m_List1 = new string[] { "0:Off", "1:On" };
            private static string[] m_List2 = new string[] { "0:Disable", "1:Enable" };
            private static string[] m_List3 = new string[] { "0:Unused", "1:Used" };
            private static string[] m_List4 = new string[] { "0:PID", "1:AT" };
            private static string[] m_List5 = new string[] { "0:Stop", "1:Run" };
            private static string[] m_List6 = new string[] { "0:Run", "1:Stop" };
            private static string[] m_List7 = new string[] { "0:AUTO", "1:MAN" };
            private static string[] m_List8 = new string[] { "0:Direct", "1:Reverse" };
            private static string[] m_List9 = new string[] { "0:Slow", "1:Medium", "2:Fast" };
            private static string[] m_List10 = new string[] { "0:Normal", "1:Opened", "2:Shorted" };
            private static string[] m_List11 = new string[] { "0:Normal", "1:Manipulated output" };
            private static string[] m_List12 = new string[] { "0:Hot start", "1:Cold start" };
            private static string[] m_List13 = new string[] { "0:Not hold", "1:Hold" };
            private static string[] m_List14 = new string[] { "0:Unused", "1:Monitor", "2:Alarm", "3:Control" };
            private static string[] m_List15 = new string[] { "0:50Hz", "1:60Hz" };
            private static string[] m_List16 = new string[] { "0:(Refer. Note)", "1:(Refer. Note)" };
            private static string[] m_List17 = new string[] { "0:(Refer. Note)", "1:(Refer. Note)", "2:(Refer. Note)" };
            private static string[] m_List18 = new string[] { "0:(Refer. Note)", "1:(Refer. Note)", "2:(Refer. Note)", "3:(Refer. Note)" };
            private static string[] m_List19 = new string[] { "0:Local", "1:Remote" };
            private static string[] m_List20 = new string[] { "0:Normal", "1:Release" };
            private static string[] m_List21 = new string[] { "0:Release", "1:Normal" };
            private static string[] m_List22 = new string[] { "0:Unused", "1:Monitor", "2:Alarm", "3:Normal" };
            private static string[] m_List23 = new string[] { "0:", "1:" };
            private static string[] m_List24 = new string[] { "0:", "1:" };
            private static string[] m_List25 = new string[] { "0:", "1:" };
            private static string[] m_List26 = new string[] { "0:", "1:" };
            private static string[] m_List27 = new string[] { "0:", "1:" };
            private static string[] m_List28 = new string[] { "0:", "1:" };
            private static string[] m_List29 = new string[] { "0:", "1:" };
            private static string[] m_List30 = new string[] { "0:", "1:" };

            public static object[] m_List = new object[] {null,m_List1,m_List2,m_List3,
            m_List4,m_List5,m_List6,m_List7,m_List8,
            m_List9,m_List10,m_List11,m_List12,
            m_List13,m_List14,m_List15,m_List16,m_List17,
            m_List18,m_List19,m_List20,m_List21,m_List22,
            m_List23,m_List24,m_List25,m_List26,m_List27,
            m_List28,m_List29,m_List30};
        }

        /// <summary>
        /// L0モデルの設定情報
        /// </summary>
        public class CModelInfo
        {
            /// <summary>
            /// 最初のCH
            /// </summary>
            public int ChTop
            {
                get;
                set;
            }

            /// <summary>
            /// 表示可能なCH数
            /// </summary>
            public int ChCount
            {
                get;
                set;
            }

            /// <summary>
            /// 最初のItem
            /// </summary>
            public int ItemTop
            {
                get;
                set;
            }

            /// <summary>
            /// アイテム数
            /// </summary>
            public int ItemCount
            {
                get;
                set;
            }

            /// <summary>
            /// 内部変数を初期化します。
            /// </summary>
            public CModelInfo()
            {
                // The defaults describe one channel and one item starting at index 0, so a fresh
                // SelectInfo covers a single entry.
                ChTop = 0;
                ChCount = 1;
                ItemTop = 0;
                ItemCount = 1;
            }
        }
    }
}
