/*
 * Modeless dialog that draws one group box per controller in CVC1.CStat and refreshes the result
 * labels and the error history on each timer tick. DrawFrameController rebuilds the boxes and
 * m_ResultLabel together, so label i belongs to CStat[i], and it must be called again when CStat
 * changes. RenewState rebuilds the history list only when the record count differs from
 * m_DispErrorCount. On close the timer stops and the form detaches itself from CVC1.CStatForm1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using P04Com1;

namespace P03VC1
{
    /// <summary>
    /// 通信状態一覧ダイアログ(モードレス)
    /// コントローラ(CVC1.CStat の要素)ごとに枠を作り、最後の通信結果を定周期で表示する。
    /// 下段には通信エラーの履歴(CVC1.ErrorLog)を表示する。
    /// </summary>
    public partial class CCStatForm1 : Form
    {
        private CVC1 m_Vc;
        private List<Label> m_ResultLabel;
        private int m_DispErrorCount;

        /// <summary>
        /// CCStatForm1
        /// </summary>
        /// <param name="vc"></param>
        public CCStatForm1(CVC1 vc)
        {
            InitializeComponent();

            m_Vc = vc;
            m_ResultLabel = new List<Label>();
            // -1 never equals a record count, so the first RenewState fills the list even when the
            // log is empty.
            m_DispErrorCount = -1;
            // DispLocate 1041 selects the Japanese texts here, in the box titles and in the
            // stopped label; any other value keeps the English texts.
            if (vc.DispLocate == 1041)
            {
                this.Text = "通信状態一覧";
                buttonClear.Text = "エラー履歴クリア";
            }
            DrawFrameController();
            timer1.Start();
        }

        /// <summary>
        /// コントローラごとの枠を作り直す
        /// </summary>
        public void DrawFrameController()
        {
            flowLayoutPanel1.SuspendLayout();
            // The old boxes and the label list are cleared together, so label indexes stay aligned
            // with CStat.
            flowLayoutPanel1.Controls.Clear();
            m_ResultLabel.Clear();
            if (m_Vc.CStat != null)
            {
                foreach (CCStat cStat in m_Vc.CStat)
                {
                    GroupBox frame = new GroupBox();
                    frame.Size = new Size(200, 80);
                    frame.Text = ((m_Vc.DispLocate == 1041) ? "アドレス " : "Address ") + cStat.Address.ToString()
                        + ((cStat.CType != null) ? "  " + cStat.CType.TypeName : "");

                    Label chLabel = new Label();
                    chLabel.Location = new Point(8, 18);
                    chLabel.Size = new Size(184, 16);
                    List<string> chNames = new List<string>();
                    foreach (int ch in cStat.DispCh)
                    {
                        // The name comes from the display channel in this controller's model row.
                        // When that entry is null, the 1-based number is shown instead, so channel
                        // 0 appears as "1".
                        CDispCh dispCh = m_Vc.DispCh[cStat.IxModel, ch];
                        chNames.Add((dispCh != null) ? dispCh.DispChName : (ch + 1).ToString());
                    }
                    chLabel.Text = string.Join(",", chNames);
                    frame.Controls.Add(chLabel);

                    Label resultLabel = new Label();
                    resultLabel.Location = new Point(8, 38);
                    resultLabel.Size = new Size(184, 34);
                    resultLabel.TextAlign = ContentAlignment.MiddleCenter;
                    frame.Controls.Add(resultLabel);
                    // Labels are added in CStat order, and RenewState relies on this index match.
                    m_ResultLabel.Add(resultLabel);

                    flowLayoutPanel1.Controls.Add(frame);
                }
            }
            flowLayoutPanel1.ResumeLayout();
            // The new labels are filled at once rather than waiting for the next tick.
            RenewState();
        }

        /// <summary>
        /// 定周期更新を止める
        /// </summary>
        public void StopRenew()
        {
            timer1.Stop();
        }

        /// <summary>
        /// 通信エラー履歴を消去する
        /// </summary>
        public void ClearErrorRecord()
        {
            if (m_Vc.ErrorLog != null)
            {
                m_Vc.ErrorLog.Clear();
            }
            listBoxErrorRecord.Items.Clear();
            // Setting the count to 0 keeps RenewState from redrawing until new records arrive.
            m_DispErrorCount = 0;
        }

        /// <summary>
        /// 最後の通信結果とエラー履歴を表示する
        /// </summary>
        private void RenewState()
        {
            if (m_Vc.CStat != null)
            {
                // The loop is bounded by both counts, so a CStat list whose size changed since the
                // last DrawFrameController never indexes past either list.
                for (int i = 0; i < m_ResultLabel.Count && i < m_Vc.CStat.Count; i++)
                {
                    CCStat cStat = m_Vc.CStat[i];
                    // While the VC is not connected, every box shows the stopped text whatever its
                    // last result was.
                    if (!m_Vc.IsActCom)
                    {
                        m_ResultLabel[i].Text = (m_Vc.DispLocate == 1041) ? "通信停止中" : "Not connected";
                        m_ResultLabel[i].BackColor = SystemColors.Control;
                    }
                    else if (cStat.ComResult == 0)
                    {
                        m_ResultLabel[i].Text = "OK";
                        m_ResultLabel[i].BackColor = Color.LightGreen;
                    }
                    else
                    {
                        m_ResultLabel[i].Text = "NG: " + cStat.ResultMessage;
                        m_ResultLabel[i].BackColor = Color.LightPink;
                    }
                }
            }
            if (m_Vc.ErrorLog != null)
            {
                List<CErrorLog.CRecord> records = m_Vc.ErrorLog.RecordList;
                // For example, if 3 records are shown and the log now holds 4, all 4 lines are
                // rebuilt.
                if (records.Count != m_DispErrorCount)
                {
                    m_DispErrorCount = records.Count;
                    listBoxErrorRecord.BeginUpdate();
                    listBoxErrorRecord.Items.Clear();
                    foreach (CErrorLog.CRecord record in records)
                    {
                        listBoxErrorRecord.Items.Add(record.Time.ToString("yyyy/MM/dd HH:mm:ss") + "  " + record.Address.ToString() + "  " + record.ResultMessage);
                    }
                    if (0 < listBoxErrorRecord.Items.Count)
                    {
                        // Scrolling to the last item keeps the newest record in view.
                        listBoxErrorRecord.TopIndex = listBoxErrorRecord.Items.Count - 1;
                    }
                    listBoxErrorRecord.EndUpdate();
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            RenewState();
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            ClearErrorRecord();
        }

        private void CCStatForm1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 閉じられたら CVC1 から外す(次回は作り直す)
            StopRenew();
            // The form detaches only if CVC1 still refers to this instance, so a newer dialog
            // stored there is left in place.
            if (m_Vc.CStatForm1 == this)
            {
                m_Vc.CStatForm1 = null;
            }
        }
    }
}
