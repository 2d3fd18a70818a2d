/*
 * Shows the VC's registered communication tasks in a read-only grid. The grid is built on
 * construction and then rebuilt every 1000 ms by the timer until the form closes. The status line
 * adds the active task, error counter, remainder and connection state.
 */
using System;
using System.Windows.Forms;

namespace P03VC1
{
    /// <summary>
    /// 通信タスクモニタ(モードレス)
    /// 登録中の通信タスク(CVC1.ComTask)と実行状況を定周期で表示する
    /// </summary>
    public partial class CTaskMonForm : Form
    {
        private CVC1 m_Vc;

        /// <summary>
        /// CTaskMonForm
        /// </summary>
        /// <param name="vc"></param>
        public CTaskMonForm(CVC1 vc)
        {
            InitializeComponent();

            m_Vc = vc;
            // Locale 1041 switches the window title to Japanese.
            if (vc.DispLocate == 1041)
            {
                this.Text = "通信タスクモニタ";
            }
            RenewTask();
            timer1.Start();
        }

        /// <summary>
        /// タスクの一覧と実行状況を表示し直す
        /// </summary>
        private void RenewTask()
        {
            // Rows are rebuilt from scratch on each refresh, one per non-null slot.
            dataGridView1.Rows.Clear();
            int taskNumMax = m_Vc.ComTaskNumMax;
            for (int i = 0; i <= taskNumMax; i++)
            {
                CComTask task = m_Vc.ComTask[i];
                if (task == null)
                {
                    continue;
                }
                // 実行順(スケジュールテーブル上の位置)
                int order = Array.IndexOf(m_Vc.ComTaskSchedule, i);
                // Order is the slot's position in ComTaskSchedule, or "-" when the slot is not
                // scheduled. Ranges run from first to last; for example, item top 10 with length 3
                // shows "10-12".
                dataGridView1.Rows.Add(
                    i.ToString(),
                    task.TaskId.ToString(),
                    task.Level.ToString(),
                    (order < 0) ? "-" : order.ToString(),
                    task.IsLoop ? "Loop" : "Once",
                    task.IsWrite ? "W" : "R",
                    task.ItemNumTop.ToString() + "-" + (task.ItemNumTop + task.ItemNumLen - 1).ToString(),
                    task.ChNumTop.ToString() + "-" + (task.ChNumTop + task.ChNumLen - 1).ToString(),
                    task.CycleTime.ToString(),
                    task.ProgressDataCount.ToString() + "/" + task.TotalDataCount.ToString(),
                    task.ProgressComCount.ToString(),
                    task.Result.ToString());
            }
            // Without a communication thread the active task shows as -1.
            int actTaskNum = (m_Vc.ComThread != null) ? m_Vc.ComThread.ActTaskNum : -1;
            labelState.Text = "ActTask: " + actTaskNum.ToString()
                + "   ErrorCounter: " + m_Vc.ErrorCounter.ToString()
                + "   Remainder: " + m_Vc.ComTaskRemainder.ToString()
                + "   " + (m_Vc.IsActCom ? "Connected" : "Disconnected");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            RenewTask();
        }

        private void CTaskMonForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer ends the refresh ticks once the form is closed.
            timer1.Stop();
        }
    }
}
