using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CALNEDOR
{
    /// <summary>
    /// 操作説明ウィンドウ
    /// 実行ファイルと同じフォルダの Manual\Manual(言語コード).txt を表示します。
    /// 呼び出し元は Show を呼ばないので、コンストラクタで表示します（FormCStatus と同じ）。
    /// </summary>
    public partial class FormManual : Form
    {
        /// <summary>
        /// 操作説明ファイルのフォルダ（実行ファイルのフォルダから）
        /// </summary>
        public const string FOLDERNAME_MANUAL = "Manual";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="localeCode">言語選択（1041以外は英語）</param>
        public FormManual(int localeCode)
        {
            InitializeComponent();

            int manualLocaleCode;
            switch (localeCode)
            {
                case CXmlOperationSettingProp.LOCALE_CODE_JA_JP:
                    manualLocaleCode = CXmlOperationSettingProp.LOCALE_CODE_JA_JP;
                    this.Text = "操作説明";
                    break;

                default:
                    manualLocaleCode = CXmlOperationSettingProp.LOCALE_CODE_EN_US;
                    this.Text = "Manual";
                    break;
            }

            // 操作説明を読み出す
            string fileName = "Manual" + manualLocaleCode.ToString() + ".txt";
            string filePathAndName = Application.StartupPath + "\\" + FOLDERNAME_MANUAL + "\\" + fileName;
            try
            {
                this.textBoxManual.Lines = File.ReadAllLines(filePathAndName, Encoding.UTF8);
            }
            catch (Exception)
            {
                MessageBox.Show(CText1.TextMessage.FileReadError + " : " + fileName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // フォームを表示する
            this.Show();

            // 先頭から表示し、全選択にしない
            this.textBoxManual.SelectionStart = 0;
            this.textBoxManual.SelectionLength = 0;
        }
    }
}
