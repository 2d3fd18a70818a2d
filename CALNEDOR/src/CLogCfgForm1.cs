using System;
using System.IO;
using System.Windows.Forms;

namespace CALNEDOR
{
    /// <summary>
    /// ロギング設定フォーム（モードレス）
    /// 記録周期、データフォルダ、ファイル名、タイトル、ファイル分割を編集し、OK で P09LogCfg.p09 に保存する。
    /// </summary>
    public partial class CLogCfgForm1 : Form
    {
        private CCfg m_Cfg;
        private CLogCfg m_LogCfgLocal;

        public CLogCfgForm1(CCfg cfg)
        {
            InitializeComponent();
            m_Cfg = cfg;
            // The form edits a copy; the logger's settings change only on OK.
            m_LogCfgLocal = new CLogCfg(m_Cfg);
            CLogCfg.DeepCopy(m_LogCfgLocal, m_Cfg.LogCfg);

            CXmlLogProp prop = m_Cfg.Logger.Prop;
            groupBox1.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.CYCLE);
            label1.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.CYCLE_TIME);
            groupBox2.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.FILE);
            label2.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.NAME);
            label3.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.PATH);
            label4.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.TITLE);
            groupBox3.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.SPLIT_TYPE);
            radioButton1.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.SIZE);
            radioButton2.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.TIME);
            label5.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.SPLIT_SIZE);
            label6.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.SPLIT_TIME);
            comboBox2.Items.Clear();
            comboBox2.Items.Add(prop.GetLogCfgText(CXmlLogProp.LOGCFG.HOURLY));   // FILE_DIV_TIME_0_HOUR
            comboBox2.Items.Add(prop.GetLogCfgText(CXmlLogProp.LOGCFG.DAILY));    // FILE_DIV_TIME_1_DAY
            button1.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.OK) + "(&O)";
            button2.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.CANCEL) + "(&C)";
            button3.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.DEFAULT) + "(&D)";
            this.Text = prop.GetLogCfgText(CXmlLogProp.LOGCFG.FORM_NAME);

            ShowLogCfg();

            // The settings may not change while a log file is being written.
            if (m_Cfg.Logger.Status == CLogger2.ENUM_ACQUIRE_STATUS.LOGGING)
            {
                LogStart();
            }
            else
            {
                LogStop();
            }
        }

        /// <summary>ロギング開始: 編集不可にする</summary>
        public void LogStart()
        {
            groupBox1.Enabled = groupBox2.Enabled = groupBox3.Enabled = false;
            button1.Enabled = button3.Enabled = false;
        }

        /// <summary>ロギング終了: 編集可能にする</summary>
        public void LogStop()
        {
            groupBox1.Enabled = groupBox2.Enabled = groupBox3.Enabled = true;
            button1.Enabled = button3.Enabled = true;
        }

        /// <summary>設定値の表示</summary>
        private void ShowLogCfg()
        {
            // The unit is set first, so the time spinner already has the unit's limits.
            comboBox1.SelectedIndex = m_LogCfgLocal.CycleTimeUnit;
            numericUpDown1.Value = m_LogCfgLocal.CycleTime;
            textBox1.Text = m_LogCfgLocal.DataFileName;
            textBox2.Text = m_LogCfgLocal.DataFolderPath;
            textBox3.Text = m_LogCfgLocal.DataTitle;
            radioButton1.Checked = (m_LogCfgLocal.FileSplitMode == CLogCfg.FILE_DIV_MODE_0_SIZE);
            radioButton2.Checked = (m_LogCfgLocal.FileSplitMode == CLogCfg.FILE_DIV_MODE_1_TIME);
            numericUpDown2.Value = m_LogCfgLocal.FileSplitLength;
            comboBox2.SelectedIndex = m_LogCfgLocal.FileSplitTime;
        }

        /// <summary>記録周期の単位: CLogCfg.Load と同じ範囲（msec 50～1000、sec 1～3600）</summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex == CLogCfg.CYCLE_TIME_UNIT_0_MSEC)
            {
                numericUpDown1.Minimum = 50;
                numericUpDown1.Maximum = 1000;
                numericUpDown1.Increment = 10;
            }
            else
            {
                numericUpDown1.Maximum = 3600;
                numericUpDown1.Minimum = 1;
                numericUpDown1.Increment = 1;
            }
        }

        /// <summary>分割方法に応じて、行数か時刻のどちらかを編集可能にする</summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown2.Enabled = radioButton1.Checked;
            comboBox2.Enabled = !radioButton1.Checked;
        }

        /// <summary>データフォルダの選択</summary>
        private void button4_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = textBox2.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox2.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>OK: 保存して閉じる</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The spinners hold the values inside the ranges that CLogCfg.Load enforces.
            m_LogCfgLocal.CycleTimeUnit = comboBox1.SelectedIndex;
            m_LogCfgLocal.CycleTime = (int)numericUpDown1.Value;
            // Only the file name part is kept, as CLogCfg.Load does.
            m_LogCfgLocal.DataFileName = Path.GetFileName(textBox1.Text);
            m_LogCfgLocal.DataFolderPath = textBox2.Text;
            m_LogCfgLocal.DataTitle = textBox3.Text;
            m_LogCfgLocal.FileSplitMode = radioButton2.Checked ? CLogCfg.FILE_DIV_MODE_1_TIME : CLogCfg.FILE_DIV_MODE_0_SIZE;
            m_LogCfgLocal.FileSplitLength = (int)numericUpDown2.Value;
            m_LogCfgLocal.FileSplitTime = comboBox2.SelectedIndex;

            if (!Directory.Exists(m_LogCfgLocal.DataFolderPath))
            {
                try
                {
                    Directory.CreateDirectory(m_LogCfgLocal.DataFolderPath);
                }
                catch
                {
                    MessageBox.Show(m_Cfg.Logger.Prop.GetMessageText(CXmlLogProp.MESSAGE.FAIL_TO_CREATE), this.Text);
                    return;
                }
            }

            CLogCfg.DeepCopy(m_Cfg.LogCfg, m_LogCfgLocal);
            if (!m_Cfg.LogCfg.Save())
            {
                MessageBox.Show(m_Cfg.Logger.Prop.GetMessageText(CXmlLogProp.MESSAGE.FAIL_TO_SAVE), this.Text);
                return;
            }
            this.Close();
        }

        /// <summary>Cancel: 保存せずに閉じる</summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>Default: 工場出荷時の設定を表示する（OK で保存）</summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(m_Cfg.Logger.Prop.GetLogCfgText(CXmlLogProp.LOGCFG.DEFAULT_MESSAGE) + " ?", this.Text, MessageBoxButtons.OKCancel) ==
                DialogResult.OK)
            {
                m_LogCfgLocal.Initial();
                ShowLogCfg();
            }
        }
    }
}
