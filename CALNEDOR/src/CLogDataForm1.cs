using System;
using System.Windows.Forms;

namespace CALNEDOR
{
    /// <summary>
    /// ロギングデータフォーム
    /// ロギングファイルのタイトル（ヘッダ）と、最新の RECORD_BUFFER_SIZE 行のレコードを表示する。
    /// </summary>
    public partial class CLogDataForm1 : Form
    {
        private CLogData m_LogData;

        public CLogDataForm1(CLogData logData)
        {
            InitializeComponent();
            m_LogData = logData;
            label1.Text = m_LogData.Logger.Prop.GetLoggingDataText(CXmlLogProp.LOGGINGDATA.TITLE);
            label2.Text = m_LogData.Logger.Prop.GetLoggingDataText(CXmlLogProp.LOGGINGDATA.IMAGE);
            this.Text = m_LogData.Logger.Prop.GetLoggingDataText(CXmlLogProp.LOGGINGDATA.FORM_NAME);

            // The form may be opened while logging or replaying, so it starts with what the
            // buffers already hold.
            UpdateTitle();
            UpdateRecord();
        }

        /// <summary>表示のリセット</summary>
        public void Reset()
        {
            textBox1.Text = "";
            textBox2.Text = "";
        }

        /// <summary>ファイルタイトル情報の表示更新</summary>
        public void UpdateTitle()
        {
            textBox1.Text = m_LogData.LogDataFormTitleBuffer;
        }

        /// <summary>レコード情報の表示更新（最新行が見えるようにスクロール）</summary>
        public void UpdateRecord()
        {
            textBox2.Text = m_LogData.LogDataFormRecordBuffer;
            textBox2.SelectionStart = textBox2.Text.Length;
            textBox2.ScrollToCaret();
        }
    }
}
