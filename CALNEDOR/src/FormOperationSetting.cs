/*
 * A modal settings dialog that edits the COperationSetting taken from the main frame and writes
 * the result back to it. The constructor builds the designer controls, swaps in English texts for
 * any locale other than Japanese, shows the range labels and then calls UpdateView to fill every
 * control from the stored settings. On OK, buttonOK_Click validates the three numeric fields with
 * GetRangeValue before it assigns anything, so one bad value leaves the settings unchanged. Only
 * after all three checks pass does it copy every control into LocaleCode and BasicOperation, call
 * Save and close with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using N01Report;

namespace CALNEDOR
{
    /// <summary>
    /// 操作設定ダイアログ
    /// 言語選択と BasicOperation を編集し、OKで OperationSetting.xml に保存します。
    /// 範囲外の値は受け付けず、何も変更しません。
    /// </summary>
    public partial class FormOperationSetting : Form
    {
        #region 定数

        /// <summary>
        /// 入力範囲（COperationSetting が読み込み時に制限する範囲と同じ）
        /// </summary>
        private const int DEVICE_ADDRESS_MIN = 1;
        /// <summary>
        /// These bounds drive both the range labels set in the constructor and the inclusive checks
        /// in buttonOK_Click; for example, a device address of 0 or 17 is rejected, and 1 or 16 is
        /// accepted.
        /// </summary>
        private const int DEVICE_ADDRESS_MAX = 16;
        private const int COM_TIMEOUT_MIN = 1;
        private const int COM_TIMEOUT_MAX = 10;
        private const int WIRELESS_TIMEOUT_MIN = 2;
        private const int WIRELESS_TIMEOUT_MAX = 60;

        /// <summary>
        /// 言語選択の並び
        /// </summary>
        private const int LOCALE_INDEX0_JA_JP = 0;
        /// <summary>
        /// These indexes follow the item order of comboBoxLocale: item 0 maps to the Japanese
        /// locale code, and item 1 to the English one.
        /// </summary>
        private const int LOCALE_INDEX1_EN_US = 1;

        /// <summary>
        /// 搬送方向の並び
        /// </summary>
        private const int DIRECTION_INDEX0_RIGHT = 0;
        /// <summary>
        /// Index 0 means IsDirectionRight is true and index 1 means it is false; the English texts
        /// replace the items at these same positions.
        /// </summary>
        private const int DIRECTION_INDEX1_LEFT = 1;

        /// <summary>
        /// 判定基準線ファイルの接尾辞（CReferenceLine が設定ファイル名に付ける）
        /// </summary>
        private const string LINE_FILE_SUFFIX = "_Line.csv";

        #endregion

        #region プロパティ

        /// <summary>
        /// The main form that supplies OperationSetting and the project folder that is scanned for
        /// reference setting files.
        /// </summary>
        private FormMainFrame ViewMainFrame { get; set; }

        /// <summary>
        /// Obtained from the main frame in the constructor; buttonOK_Click writes into it and its
        /// BasicOperation, then calls Save on it.
        /// </summary>
        private COperationSetting OperationSetting { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="viewMainFrame">メインフォーム</param>
        public FormOperationSetting(FormMainFrame viewMainFrame)
        {
            // The controls must exist before the locale switch below overwrites their Japanese
            // designer texts.
            InitializeComponent();

            ViewMainFrame = viewMainFrame;
            OperationSetting = ViewMainFrame.OperationSetting;

            // Only the Japanese locale code keeps the designer texts, and every other code falls
            // to the English texts.
            switch (OperationSetting.LocaleCode)
            {
                case CXmlOperationSettingProp.LOCALE_CODE_JA_JP:
                    break;

                default:
                    this.Text = "Operation setting";
                    this.groupBox1Language.Text = "Language";
                    this.groupBox2Report.Text = "Report";
                    this.label2ReportMode.Text = "Report mode";
                    // Items are replaced in place by index, so the enum values MODE0_GENERAL and
                    // MODE1_REFLOW must equal the positions of the two designer items.
                    this.comboBoxReportMode.Items[(int)CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL] = "General mode";
                    this.comboBoxReportMode.Items[(int)CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW] = "Reflow oven mode";
                    this.label2Direction.Text = "Direction";
                    this.comboBoxDirection.Items[DIRECTION_INDEX0_RIGHT] = "Right";
                    this.comboBoxDirection.Items[DIRECTION_INDEX1_LEFT] = "Left";
                    this.groupBox3Communication.Text = "Communication";
                    this.label3DeviceAddress.Text = "Device address";
                    this.label3ComTimeout.Text = "NWS-COM timeout (s)";
                    this.label3WirelessTimeout.Text = "Wireless timeout (s)";
                    this.groupBox4Function.Text = "Enabled functions";
                    this.checkBoxEnableMonitor.Text = "Run monitor";
                    this.checkBoxEnableLogging.Text = "Start logging";
                    this.checkBoxEnableLoggingWhileMonitor.Text = "Start logging while monitoring";
                    this.checkBoxEnablePrintGraph.Text = "Print graph";
                    this.checkBoxEnablePrintReport.Text = "Print report";
                    this.checkBoxEnableReferenceLineJudgement.Text = "Reference line judgement";
                    this.groupBox5Reference.Text = "Reference line setting file";
                    this.groupBox6NextStart.Text = "Applied at next start";
                    this.label6DefaultButton.Text = "Default button";
                    // The button constants double as item indexes, so BUTTON0_START_MONITOR and
                    // BUTTON1_START_LOGGING must match the designer item order.
                    this.comboBoxDefaultButton.Items[CBasicOperation.BUTTON0_START_MONITOR] = "Run monitor";
                    this.comboBoxDefaultButton.Items[CBasicOperation.BUTTON1_START_LOGGING] = "Start logging";
                    this.checkBoxNwsLessSimulation.Text = "NWS-less simulation";
                    this.checkBoxMaintenanceMode.Text = "Maintenance mode (communication log)";
                    this.buttonOK.Text = "OK(&O)";
                    this.buttonCancel.Text = "Cancel(&C)";
                    break;
            }

            // 入力範囲
            this.label3DeviceAddressRange.Text = "(" + DEVICE_ADDRESS_MIN.ToString() + " - " + DEVICE_ADDRESS_MAX.ToString() + ")";
            this.label3ComTimeoutRange.Text = "(" + COM_TIMEOUT_MIN.ToString() + " - " + COM_TIMEOUT_MAX.ToString() + ")";
            this.label3WirelessTimeoutRange.Text = "(" + WIRELESS_TIMEOUT_MIN.ToString() + " - " + WIRELESS_TIMEOUT_MAX.ToString() + ")";

            // Runs after localization, so the combo boxes already hold their final item texts when
            // indexes are selected.
            UpdateView();
        }

        /// <summary>
        /// 現在の設定を表示
        /// </summary>
        private void UpdateView()
        {
            CBasicOperation basicOperation = OperationSetting.BasicOperation;

            // 1041以外は英語として扱う
            switch (OperationSetting.LocaleCode)
            {
                case CXmlOperationSettingProp.LOCALE_CODE_JA_JP:
                    comboBoxLocale.SelectedIndex = LOCALE_INDEX0_JA_JP;
                    break;
                default:
                    comboBoxLocale.SelectedIndex = LOCALE_INDEX1_EN_US;
                    break;
            }

            // Casting the enum to an index assumes each report mode value equals its position in
            // the combo list.
            comboBoxReportMode.SelectedIndex = (int)basicOperation.ReportMode;
            comboBoxDirection.SelectedIndex = basicOperation.IsDirectionRight ? DIRECTION_INDEX0_RIGHT : DIRECTION_INDEX1_LEFT;

            textBoxDeviceAddress.Text = basicOperation.DeviceAddress.ToString();
            textBoxComTimeout.Text = basicOperation.ComTimeoutSetting.ToString();
            textBoxWirelessTimeout.Text = basicOperation.WirelessTimeoutSetting.ToString();

            checkBoxEnableMonitor.Checked = basicOperation.IsEnableMonitor;
            checkBoxEnableLogging.Checked = basicOperation.IsEnableLogging;
            checkBoxEnableLoggingWhileMonitor.Checked = basicOperation.IsEnableLoggingStartWhileMonitorRunning;
            checkBoxEnablePrintGraph.Checked = basicOperation.IsEnablePrintGraph;
            checkBoxEnablePrintReport.Checked = basicOperation.IsEnablePrintReport;
            checkBoxEnableReferenceLineJudgement.Checked = basicOperation.IsEnableReferenceLineJudgement;

            // 判定基準設定ファイル：プロジェクトフォルダのcsv（判定基準線ファイルを除く）
            List<string> fileNameList = new List<string>();
            // If the project folder does not exist, the list ends up holding only the currently
            // configured file name.
            if (Directory.Exists(ViewMainFrame.Project.FolderPath))
            {
                foreach (string filePathAndName in Directory.GetFiles(ViewMainFrame.Project.FolderPath, "*.csv"))
                {
                    string fileName = Path.GetFileName(filePathAndName);
                    // Reference line files are skipped without regard to case, so
                    // "Profile_LINE.csv" is excluded while "Profile.csv" is listed.
                    if (!fileName.EndsWith(LINE_FILE_SUFFIX, StringComparison.OrdinalIgnoreCase))
                    {
                        fileNameList.Add(fileName);
                    }
                }
            }
            // The configured name is added even when no such file is on disk, so that it can still
            // be selected below.
            if (!fileNameList.Contains(basicOperation.ReferenceSettingFileName))
            {
                fileNameList.Add(basicOperation.ReferenceSettingFileName);
            }
            fileNameList.Sort(StringComparer.OrdinalIgnoreCase);
            comboBoxReferenceSettingFile.Items.AddRange(fileNameList.ToArray());
            // Selection matches the stored name against the items by value.
            comboBoxReferenceSettingFile.SelectedItem = basicOperation.ReferenceSettingFileName;

            // 0はモニタ実行、それ以外はロギング開始（FormMainFrame.InitialFrame と同じ）
            comboBoxDefaultButton.SelectedIndex = (basicOperation.OperationPanelDefaultButton == CBasicOperation.BUTTON0_START_MONITOR) ? CBasicOperation.BUTTON0_START_MONITOR : CBasicOperation.BUTTON1_START_LOGGING;
            checkBoxNwsLessSimulation.Checked = basicOperation.IsNwsLessSimulation;
            checkBoxMaintenanceMode.Checked = basicOperation.IsMaintenanceMode;
        }

        /// <summary>
        /// OK：入力値を確認し、すべて範囲内なら設定に反映して保存
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            int deviceAddress;
            int comTimeout;
            int wirelessTimeout;

            // 範囲外の値があれば、何も変更せずにダイアログに戻る
            if (!GetRangeValue(textBoxDeviceAddress, label3DeviceAddress.Text, DEVICE_ADDRESS_MIN, DEVICE_ADDRESS_MAX, out deviceAddress)) { return; }
            // Each check returns at the first invalid field after GetRangeValue has shown its
            // message, so a device address of "20" stops before either timeout is examined.
            if (!GetRangeValue(textBoxComTimeout, label3ComTimeout.Text, COM_TIMEOUT_MIN, COM_TIMEOUT_MAX, out comTimeout)) { return; }
            if (!GetRangeValue(textBoxWirelessTimeout, label3WirelessTimeout.Text, WIRELESS_TIMEOUT_MIN, WIRELESS_TIMEOUT_MAX, out wirelessTimeout)) { return; }

            CBasicOperation basicOperation = OperationSetting.BasicOperation;

            // Index 0 stores the Japanese code, and any other index stores the English code.
            OperationSetting.LocaleCode = (comboBoxLocale.SelectedIndex == LOCALE_INDEX0_JA_JP) ? CXmlOperationSettingProp.LOCALE_CODE_JA_JP : CXmlOperationSettingProp.LOCALE_CODE_EN_US;

            // This reverses the cast in UpdateView, using the same positional rule.
            basicOperation.ReportMode = (CNwsReport.ENUM_REPORT_MODE)comboBoxReportMode.SelectedIndex;
            basicOperation.IsDirectionRight = (comboBoxDirection.SelectedIndex == DIRECTION_INDEX0_RIGHT);

            basicOperation.DeviceAddress = deviceAddress;
            basicOperation.ComTimeoutSetting = comTimeout;
            basicOperation.WirelessTimeoutSetting = wirelessTimeout;

            basicOperation.IsEnableMonitor = checkBoxEnableMonitor.Checked;
            basicOperation.IsEnableLogging = checkBoxEnableLogging.Checked;
            basicOperation.IsEnableLoggingStartWhileMonitorRunning = checkBoxEnableLoggingWhileMonitor.Checked;
            basicOperation.IsEnablePrintGraph = checkBoxEnablePrintGraph.Checked;
            basicOperation.IsEnablePrintReport = checkBoxEnablePrintReport.Checked;
            basicOperation.IsEnableReferenceLineJudgement = checkBoxEnableReferenceLineJudgement.Checked;

            basicOperation.ReferenceSettingFileName = comboBoxReferenceSettingFile.SelectedItem.ToString();

            // The selected index is stored directly, so 0 is the monitor button and 1 is the
            // logging button.
            basicOperation.OperationPanelDefaultButton = comboBoxDefaultButton.SelectedIndex;
            basicOperation.IsNwsLessSimulation = checkBoxNwsLessSimulation.Checked;
            basicOperation.IsMaintenanceMode = checkBoxMaintenanceMode.Checked;

            // 保存に失敗したときは COperationSetting がメッセージを表示する。変更した値は呼び出し元で反映する。
            OperationSetting.Save();

            // Setting OK here lets the caller of ShowDialog tell a saved result from a Cancel
            // close, which gets DialogResult.Cancel through the designer's CancelButton.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 範囲内の整数を取得。範囲外ならメッセージを表示して false
        /// </summary>
        private bool GetRangeValue(TextBox textBox, string name, int minimum, int maximum, out int value)
        {
            // Empty text, non-numeric text and numbers beyond the int range all fail TryParse and
            // fall through to the message. Both bounds are inclusive, so with a wireless timeout
            // of 2 to 60, "1" is rejected and "2" is accepted.
            if (int.TryParse(textBox.Text, out value) && (minimum <= value) && (value <= maximum))
            {
                return true;
            }

            string message;
            // The message language follows the locale that is already stored, not the one
            // currently selected in comboBoxLocale.
            switch (OperationSetting.LocaleCode)
            {
                case CXmlOperationSettingProp.LOCALE_CODE_JA_JP:
                    message = name + " は " + minimum.ToString() + " ～ " + maximum.ToString() + " の範囲で入力してください。";
                    break;
                default:
                    message = "Enter " + name + " within " + minimum.ToString() + " to " + maximum.ToString() + ".";
                    break;
            }
            MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Focusing the field and selecting its text lets the user retype the rejected value at
            // once.
            textBox.Focus();
            textBox.SelectAll();
            return false;
        }
    }
}
