/*
 * Dialog that shows the sampling period read by CNwsSetting and writes a new one through it. The
 * constructor localizes the texts by locale code, fills the read-only current value, and
 * preselects the new value and unit from the current pair. The Write button parses the period,
 * converts it with CNwsSetting.GetSamplingSecond, and rejects periods outside
 * CNwsReport.CNwsSamplingTime MIN to MAX. After a successful WriteSamplingTime it closes with OK,
 * while a failed write keeps the dialog open. The combo box index doubles as the unit code, so the
 * item order (0.1 s, 1 s, 1 min) must match the unit constants 0, 1 and 2.
 */
using System;
using System.Windows.Forms;

using CALNEDOR;
using N01Report;

namespace N02NwsSetting
{
    /// <summary>
    /// NWS設定ダイアログ
    /// 現在のサンプリング周期を表示し、新しい周期（値と時間単位）をNWSモジュールに書き込みます。
    /// </summary>
    public partial class FormNwsSetting : Form
    {
        #region プロパティ

        /// <summary>
        /// 読み書きを行うNWS設定
        /// </summary>
        private CNwsSetting NwsSetting { get; set; }

        /// <summary>
        /// 言語選択
        /// </summary>
        private int LocaleCode { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nwsSetting">NWS設定</param>
        /// <param name="localeCode">言語選択</param>
        /// <param name="isNwsLessSimulation">NWSレスシミュレーション</param>
        /// <param name="samplingTime">現在の周期（0x0118）</param>
        /// <param name="samplingTimeUnit">現在の時間単位（0x0153）</param>
        public FormNwsSetting(CNwsSetting nwsSetting, int localeCode, bool isNwsLessSimulation, ushort samplingTime, ushort samplingTimeUnit)
        {
            InitializeComponent();

            NwsSetting = nwsSetting;
            LocaleCode = localeCode;

            // Only the Japanese locale code keeps the designer texts, and even then the range
            // label is rewritten with the live MIN and MAX. Every other code switches all texts to
            // English.
            switch (LocaleCode)
            {
                case CXmlOperationSettingProp.LOCALE_CODE_JA_JP:
                    this.label3Range.Text = "設定範囲 : " + CNwsReport.CNwsSamplingTime.MIN.ToString() + " ～ " + CNwsReport.CNwsSamplingTime.MAX.ToString() + " 秒";
                    break;

                default:
                    this.Text = "NWS setting";
                    this.labelSimulation.Text = "Simulation mode";
                    this.label1Current.Text = "Current period";
                    this.label2New.Text = "New period";
                    this.label3Range.Text = "Range : " + CNwsReport.CNwsSamplingTime.MIN.ToString() + " to " + CNwsReport.CNwsSamplingTime.MAX.ToString() + " s";
                    // Items are replaced in place rather than re-added, so each index still equals
                    // its unit code.
                    this.comboBoxUnit.Items[0] = "x 0.1 s";
                    this.comboBoxUnit.Items[1] = "x 1 s";
                    this.comboBoxUnit.Items[2] = "x 1 min";
                    this.buttonWrite.Text = "Write(&W)";
                    this.buttonCancel.Text = "Cancel(&C)";
                    break;
            }
            this.labelSimulation.Visible = isNwsLessSimulation;

            // 現在値
            this.textBoxCurrent.Text = samplingTime.ToString() + " " + GetUnitText(samplingTimeUnit) + " = " + CNwsSetting.GetSamplingSecond(samplingTime, samplingTimeUnit).ToString() + GetSecondText();

            // 新しい周期の初期値は現在値（未知の単位は秒として扱う）
            this.textBoxSamplingTime.Text = samplingTime.ToString();
            // Units 0 and 2 select their own item, and any other value, including unknown codes,
            // selects the 1-second item. This matches the seconds fallback of GetSamplingSecond,
            // so in Japanese, unit 9 with period 5 shows "5 × 1秒 = 5 秒".
            switch (samplingTimeUnit)
            {
                case CNwsSetting.SAMPLING_TIME_UNIT0_100MSEC:
                case CNwsSetting.SAMPLING_TIME_UNIT2_MINUTE:
                    this.comboBoxUnit.SelectedIndex = samplingTimeUnit;
                    break;
                default:
                    this.comboBoxUnit.SelectedIndex = CNwsSetting.SAMPLING_TIME_UNIT1_SECOND;
                    break;
            }
        }

        /// <summary>
        /// 書込
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            ushort samplingTime;
            // The selected index is cast directly to the unit code written to the module.
            ushort samplingTimeUnit = (ushort)this.comboBoxUnit.SelectedIndex;

            // リポートが受け付ける範囲（CNwsReport.CNwsSamplingTime）の周期だけを書き込む
            if ((ushort.TryParse(this.textBoxSamplingTime.Text, out samplingTime) == false)
                || (CNwsSetting.GetSamplingSecond(samplingTime, samplingTimeUnit) < CNwsReport.CNwsSamplingTime.MIN)
                || (CNwsReport.CNwsSamplingTime.MAX < CNwsSetting.GetSamplingSecond(samplingTime, samplingTimeUnit)))
            {
                // This is reached for text that is not a number, text that is negative or above
                // 65535 (so TryParse fails), or a period whose seconds lie outside MIN to MAX. For
                // example, 700 with unit 0 gives 70 s, and that value is what is compared with the
                // limits.
                MessageBox.Show(GetRangeErrorText(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.textBoxSamplingTime.Focus();
                return;
            }

            // When communication fails, the dialog stays open for another try or Cancel, and
            // NwsSetting keeps its previous NwsSamplingTime.
            if (NwsSetting.WriteSamplingTime(samplingTime, samplingTimeUnit) == false)
            {
                MessageBox.Show(CText1.TextMessage.CommunicationFailed, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Setting DialogResult and closing ends the ShowDialog call in OpenDialogNwsSetting.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 時間単位の表示文字列
        /// </summary>
        private string GetUnitText(ushort samplingTimeUnit)
        {
            // The text is taken from the combo items, so it follows the localized texts and uses
            // the same 1-second fallback as the constructor.
            switch (samplingTimeUnit)
            {
                case CNwsSetting.SAMPLING_TIME_UNIT0_100MSEC:
                case CNwsSetting.SAMPLING_TIME_UNIT2_MINUTE:
                    return this.comboBoxUnit.Items[samplingTimeUnit].ToString();
                default:
                    return this.comboBoxUnit.Items[CNwsSetting.SAMPLING_TIME_UNIT1_SECOND].ToString();
            }
        }

        /// <summary>
        /// 秒の表示文字列
        /// </summary>
        private string GetSecondText()
        {
            switch (LocaleCode)
            {
                case CXmlOperationSettingProp.LOCALE_CODE_JA_JP:
                    return " 秒";
                default:
                    return " s";
            }
        }

        /// <summary>
        /// 範囲外の周期のメッセージ
        /// </summary>
        private string GetRangeErrorText()
        {
            // The message uses the same MIN and MAX as the range label and the check in
            // buttonWrite_Click.
            switch (LocaleCode)
            {
                case CXmlOperationSettingProp.LOCALE_CODE_JA_JP:
                    return "サンプリング周期は " + CNwsReport.CNwsSamplingTime.MIN.ToString() + " ～ " + CNwsReport.CNwsSamplingTime.MAX.ToString() + " 秒の範囲で設定してください。";
                default:
                    return "Set the sampling period within " + CNwsReport.CNwsSamplingTime.MIN.ToString() + " to " + CNwsReport.CNwsSamplingTime.MAX.ToString() + " seconds.";
            }
        }
    }
}
