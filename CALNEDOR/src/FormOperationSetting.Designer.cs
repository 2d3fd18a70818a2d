namespace CALNEDOR
{
    partial class FormOperationSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOperationSetting));
            this.groupBox1Language = new System.Windows.Forms.GroupBox();
            this.comboBoxLocale = new System.Windows.Forms.ComboBox();
            this.groupBox2Report = new System.Windows.Forms.GroupBox();
            this.label2ReportMode = new System.Windows.Forms.Label();
            this.comboBoxReportMode = new System.Windows.Forms.ComboBox();
            this.label2Direction = new System.Windows.Forms.Label();
            this.comboBoxDirection = new System.Windows.Forms.ComboBox();
            this.groupBox3Communication = new System.Windows.Forms.GroupBox();
            this.label3DeviceAddress = new System.Windows.Forms.Label();
            this.textBoxDeviceAddress = new System.Windows.Forms.TextBox();
            this.label3DeviceAddressRange = new System.Windows.Forms.Label();
            this.label3ComTimeout = new System.Windows.Forms.Label();
            this.textBoxComTimeout = new System.Windows.Forms.TextBox();
            this.label3ComTimeoutRange = new System.Windows.Forms.Label();
            this.label3WirelessTimeout = new System.Windows.Forms.Label();
            this.textBoxWirelessTimeout = new System.Windows.Forms.TextBox();
            this.label3WirelessTimeoutRange = new System.Windows.Forms.Label();
            this.groupBox4Function = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableMonitor = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableLogging = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableLoggingWhileMonitor = new System.Windows.Forms.CheckBox();
            this.checkBoxEnablePrintGraph = new System.Windows.Forms.CheckBox();
            this.checkBoxEnablePrintReport = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableReferenceLineJudgement = new System.Windows.Forms.CheckBox();
            this.groupBox5Reference = new System.Windows.Forms.GroupBox();
            this.comboBoxReferenceSettingFile = new System.Windows.Forms.ComboBox();
            this.groupBox6NextStart = new System.Windows.Forms.GroupBox();
            this.label6DefaultButton = new System.Windows.Forms.Label();
            this.comboBoxDefaultButton = new System.Windows.Forms.ComboBox();
            this.checkBoxNwsLessSimulation = new System.Windows.Forms.CheckBox();
            this.checkBoxMaintenanceMode = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1Language.SuspendLayout();
            this.groupBox2Report.SuspendLayout();
            this.groupBox3Communication.SuspendLayout();
            this.groupBox4Function.SuspendLayout();
            this.groupBox5Reference.SuspendLayout();
            this.groupBox6NextStart.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1Language
            // 
            this.groupBox1Language.Controls.Add(this.comboBoxLocale);
            this.groupBox1Language.Location = new System.Drawing.Point(12, 12);
            this.groupBox1Language.Name = "groupBox1Language";
            this.groupBox1Language.Size = new System.Drawing.Size(264, 90);
            this.groupBox1Language.TabIndex = 0;
            this.groupBox1Language.TabStop = false;
            this.groupBox1Language.Text = "言語";
            // 
            // comboBoxLocale
            // 
            this.comboBoxLocale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLocale.FormattingEnabled = true;
            this.comboBoxLocale.Items.AddRange(new object[] {
            "日本語",
            "English"});
            this.comboBoxLocale.Location = new System.Drawing.Point(16, 26);
            this.comboBoxLocale.Name = "comboBoxLocale";
            this.comboBoxLocale.Size = new System.Drawing.Size(232, 23);
            this.comboBoxLocale.TabIndex = 0;
            // 
            // groupBox2Report
            // 
            this.groupBox2Report.Controls.Add(this.comboBoxDirection);
            this.groupBox2Report.Controls.Add(this.label2Direction);
            this.groupBox2Report.Controls.Add(this.comboBoxReportMode);
            this.groupBox2Report.Controls.Add(this.label2ReportMode);
            this.groupBox2Report.Location = new System.Drawing.Point(288, 12);
            this.groupBox2Report.Name = "groupBox2Report";
            this.groupBox2Report.Size = new System.Drawing.Size(244, 90);
            this.groupBox2Report.TabIndex = 1;
            this.groupBox2Report.TabStop = false;
            this.groupBox2Report.Text = "リポート";
            // 
            // label2ReportMode
            // 
            this.label2ReportMode.AutoSize = true;
            this.label2ReportMode.Location = new System.Drawing.Point(12, 29);
            this.label2ReportMode.Name = "label2ReportMode";
            this.label2ReportMode.Size = new System.Drawing.Size(80, 15);
            this.label2ReportMode.TabIndex = 0;
            this.label2ReportMode.Text = "リポートモード";
            // 
            // comboBoxReportMode
            // 
            this.comboBoxReportMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReportMode.FormattingEnabled = true;
            this.comboBoxReportMode.Items.AddRange(new object[] {
            "一般モード",
            "リフロー炉モード"});
            this.comboBoxReportMode.Location = new System.Drawing.Point(104, 26);
            this.comboBoxReportMode.Name = "comboBoxReportMode";
            this.comboBoxReportMode.Size = new System.Drawing.Size(128, 23);
            this.comboBoxReportMode.TabIndex = 1;
            // 
            // label2Direction
            // 
            this.label2Direction.AutoSize = true;
            this.label2Direction.Location = new System.Drawing.Point(12, 60);
            this.label2Direction.Name = "label2Direction";
            this.label2Direction.Size = new System.Drawing.Size(80, 15);
            this.label2Direction.TabIndex = 2;
            this.label2Direction.Text = "装置の搬送方向";
            // 
            // comboBoxDirection
            // 
            this.comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDirection.FormattingEnabled = true;
            this.comboBoxDirection.Items.AddRange(new object[] {
            "右方向",
            "左方向"});
            this.comboBoxDirection.Location = new System.Drawing.Point(104, 57);
            this.comboBoxDirection.Name = "comboBoxDirection";
            this.comboBoxDirection.Size = new System.Drawing.Size(128, 23);
            this.comboBoxDirection.TabIndex = 3;
            // 
            // groupBox3Communication
            // 
            this.groupBox3Communication.Controls.Add(this.label3WirelessTimeoutRange);
            this.groupBox3Communication.Controls.Add(this.textBoxWirelessTimeout);
            this.groupBox3Communication.Controls.Add(this.label3WirelessTimeout);
            this.groupBox3Communication.Controls.Add(this.label3ComTimeoutRange);
            this.groupBox3Communication.Controls.Add(this.textBoxComTimeout);
            this.groupBox3Communication.Controls.Add(this.label3ComTimeout);
            this.groupBox3Communication.Controls.Add(this.label3DeviceAddressRange);
            this.groupBox3Communication.Controls.Add(this.textBoxDeviceAddress);
            this.groupBox3Communication.Controls.Add(this.label3DeviceAddress);
            this.groupBox3Communication.Location = new System.Drawing.Point(12, 110);
            this.groupBox3Communication.Name = "groupBox3Communication";
            this.groupBox3Communication.Size = new System.Drawing.Size(264, 122);
            this.groupBox3Communication.TabIndex = 2;
            this.groupBox3Communication.TabStop = false;
            this.groupBox3Communication.Text = "通信";
            // 
            // label3DeviceAddress
            // 
            this.label3DeviceAddress.AutoSize = true;
            this.label3DeviceAddress.Location = new System.Drawing.Point(12, 29);
            this.label3DeviceAddress.Name = "label3DeviceAddress";
            this.label3DeviceAddress.Size = new System.Drawing.Size(80, 15);
            this.label3DeviceAddress.TabIndex = 0;
            this.label3DeviceAddress.Text = "機器アドレス";
            // 
            // textBoxDeviceAddress
            // 
            this.textBoxDeviceAddress.Location = new System.Drawing.Point(166, 26);
            this.textBoxDeviceAddress.Name = "textBoxDeviceAddress";
            this.textBoxDeviceAddress.Size = new System.Drawing.Size(40, 23);
            this.textBoxDeviceAddress.TabIndex = 1;
            this.textBoxDeviceAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3DeviceAddressRange
            // 
            this.label3DeviceAddressRange.AutoSize = true;
            this.label3DeviceAddressRange.Location = new System.Drawing.Point(210, 29);
            this.label3DeviceAddressRange.Name = "label3DeviceAddressRange";
            this.label3DeviceAddressRange.Size = new System.Drawing.Size(40, 15);
            this.label3DeviceAddressRange.TabIndex = 2;
            this.label3DeviceAddressRange.Text = "(1 - 16)";
            // 
            // label3ComTimeout
            // 
            this.label3ComTimeout.AutoSize = true;
            this.label3ComTimeout.Location = new System.Drawing.Point(12, 60);
            this.label3ComTimeout.Name = "label3ComTimeout";
            this.label3ComTimeout.Size = new System.Drawing.Size(120, 15);
            this.label3ComTimeout.TabIndex = 3;
            this.label3ComTimeout.Text = "NWS-COM タイムアウト (秒)";
            // 
            // textBoxComTimeout
            // 
            this.textBoxComTimeout.Location = new System.Drawing.Point(166, 57);
            this.textBoxComTimeout.Name = "textBoxComTimeout";
            this.textBoxComTimeout.Size = new System.Drawing.Size(40, 23);
            this.textBoxComTimeout.TabIndex = 4;
            this.textBoxComTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3ComTimeoutRange
            // 
            this.label3ComTimeoutRange.AutoSize = true;
            this.label3ComTimeoutRange.Location = new System.Drawing.Point(210, 60);
            this.label3ComTimeoutRange.Name = "label3ComTimeoutRange";
            this.label3ComTimeoutRange.Size = new System.Drawing.Size(40, 15);
            this.label3ComTimeoutRange.TabIndex = 5;
            this.label3ComTimeoutRange.Text = "(1 - 10)";
            // 
            // label3WirelessTimeout
            // 
            this.label3WirelessTimeout.AutoSize = true;
            this.label3WirelessTimeout.Location = new System.Drawing.Point(12, 91);
            this.label3WirelessTimeout.Name = "label3WirelessTimeout";
            this.label3WirelessTimeout.Size = new System.Drawing.Size(120, 15);
            this.label3WirelessTimeout.TabIndex = 6;
            this.label3WirelessTimeout.Text = "無線タイムアウト (秒)";
            // 
            // textBoxWirelessTimeout
            // 
            this.textBoxWirelessTimeout.Location = new System.Drawing.Point(166, 88);
            this.textBoxWirelessTimeout.Name = "textBoxWirelessTimeout";
            this.textBoxWirelessTimeout.Size = new System.Drawing.Size(40, 23);
            this.textBoxWirelessTimeout.TabIndex = 7;
            this.textBoxWirelessTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3WirelessTimeoutRange
            // 
            this.label3WirelessTimeoutRange.AutoSize = true;
            this.label3WirelessTimeoutRange.Location = new System.Drawing.Point(210, 91);
            this.label3WirelessTimeoutRange.Name = "label3WirelessTimeoutRange";
            this.label3WirelessTimeoutRange.Size = new System.Drawing.Size(40, 15);
            this.label3WirelessTimeoutRange.TabIndex = 8;
            this.label3WirelessTimeoutRange.Text = "(2 - 60)";
            // 
            // groupBox4Function
            // 
            this.groupBox4Function.Controls.Add(this.checkBoxEnableReferenceLineJudgement);
            this.groupBox4Function.Controls.Add(this.checkBoxEnablePrintReport);
            this.groupBox4Function.Controls.Add(this.checkBoxEnablePrintGraph);
            this.groupBox4Function.Controls.Add(this.checkBoxEnableLoggingWhileMonitor);
            this.groupBox4Function.Controls.Add(this.checkBoxEnableLogging);
            this.groupBox4Function.Controls.Add(this.checkBoxEnableMonitor);
            this.groupBox4Function.Location = new System.Drawing.Point(288, 110);
            this.groupBox4Function.Name = "groupBox4Function";
            this.groupBox4Function.Size = new System.Drawing.Size(244, 190);
            this.groupBox4Function.TabIndex = 3;
            this.groupBox4Function.TabStop = false;
            this.groupBox4Function.Text = "有効にする機能";
            // 
            // checkBoxEnableMonitor
            // 
            this.checkBoxEnableMonitor.AutoSize = true;
            this.checkBoxEnableMonitor.Location = new System.Drawing.Point(16, 26);
            this.checkBoxEnableMonitor.Name = "checkBoxEnableMonitor";
            this.checkBoxEnableMonitor.Size = new System.Drawing.Size(150, 19);
            this.checkBoxEnableMonitor.TabIndex = 0;
            this.checkBoxEnableMonitor.Text = "モニタ実行";
            this.checkBoxEnableMonitor.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableLogging
            // 
            this.checkBoxEnableLogging.AutoSize = true;
            this.checkBoxEnableLogging.Location = new System.Drawing.Point(16, 52);
            this.checkBoxEnableLogging.Name = "checkBoxEnableLogging";
            this.checkBoxEnableLogging.Size = new System.Drawing.Size(150, 19);
            this.checkBoxEnableLogging.TabIndex = 1;
            this.checkBoxEnableLogging.Text = "ロギング開始";
            this.checkBoxEnableLogging.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableLoggingWhileMonitor
            // 
            this.checkBoxEnableLoggingWhileMonitor.AutoSize = true;
            this.checkBoxEnableLoggingWhileMonitor.Location = new System.Drawing.Point(16, 78);
            this.checkBoxEnableLoggingWhileMonitor.Name = "checkBoxEnableLoggingWhileMonitor";
            this.checkBoxEnableLoggingWhileMonitor.Size = new System.Drawing.Size(150, 19);
            this.checkBoxEnableLoggingWhileMonitor.TabIndex = 2;
            this.checkBoxEnableLoggingWhileMonitor.Text = "モニタ中のロギング開始";
            this.checkBoxEnableLoggingWhileMonitor.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnablePrintGraph
            // 
            this.checkBoxEnablePrintGraph.AutoSize = true;
            this.checkBoxEnablePrintGraph.Location = new System.Drawing.Point(16, 104);
            this.checkBoxEnablePrintGraph.Name = "checkBoxEnablePrintGraph";
            this.checkBoxEnablePrintGraph.Size = new System.Drawing.Size(150, 19);
            this.checkBoxEnablePrintGraph.TabIndex = 3;
            this.checkBoxEnablePrintGraph.Text = "グラフ印刷";
            this.checkBoxEnablePrintGraph.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnablePrintReport
            // 
            this.checkBoxEnablePrintReport.AutoSize = true;
            this.checkBoxEnablePrintReport.Location = new System.Drawing.Point(16, 130);
            this.checkBoxEnablePrintReport.Name = "checkBoxEnablePrintReport";
            this.checkBoxEnablePrintReport.Size = new System.Drawing.Size(150, 19);
            this.checkBoxEnablePrintReport.TabIndex = 4;
            this.checkBoxEnablePrintReport.Text = "リポート印刷";
            this.checkBoxEnablePrintReport.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableReferenceLineJudgement
            // 
            this.checkBoxEnableReferenceLineJudgement.AutoSize = true;
            this.checkBoxEnableReferenceLineJudgement.Location = new System.Drawing.Point(16, 156);
            this.checkBoxEnableReferenceLineJudgement.Name = "checkBoxEnableReferenceLineJudgement";
            this.checkBoxEnableReferenceLineJudgement.Size = new System.Drawing.Size(150, 19);
            this.checkBoxEnableReferenceLineJudgement.TabIndex = 5;
            this.checkBoxEnableReferenceLineJudgement.Text = "基準線判定";
            this.checkBoxEnableReferenceLineJudgement.UseVisualStyleBackColor = true;
            // 
            // groupBox5Reference
            // 
            this.groupBox5Reference.Controls.Add(this.comboBoxReferenceSettingFile);
            this.groupBox5Reference.Location = new System.Drawing.Point(12, 238);
            this.groupBox5Reference.Name = "groupBox5Reference";
            this.groupBox5Reference.Size = new System.Drawing.Size(264, 62);
            this.groupBox5Reference.TabIndex = 4;
            this.groupBox5Reference.TabStop = false;
            this.groupBox5Reference.Text = "判定基準設定ファイル";
            // 
            // comboBoxReferenceSettingFile
            // 
            this.comboBoxReferenceSettingFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReferenceSettingFile.FormattingEnabled = true;
            this.comboBoxReferenceSettingFile.Location = new System.Drawing.Point(16, 26);
            this.comboBoxReferenceSettingFile.Name = "comboBoxReferenceSettingFile";
            this.comboBoxReferenceSettingFile.Size = new System.Drawing.Size(232, 23);
            this.comboBoxReferenceSettingFile.TabIndex = 0;
            // 
            // groupBox6NextStart
            // 
            this.groupBox6NextStart.Controls.Add(this.checkBoxMaintenanceMode);
            this.groupBox6NextStart.Controls.Add(this.checkBoxNwsLessSimulation);
            this.groupBox6NextStart.Controls.Add(this.comboBoxDefaultButton);
            this.groupBox6NextStart.Controls.Add(this.label6DefaultButton);
            this.groupBox6NextStart.Location = new System.Drawing.Point(12, 308);
            this.groupBox6NextStart.Name = "groupBox6NextStart";
            this.groupBox6NextStart.Size = new System.Drawing.Size(520, 92);
            this.groupBox6NextStart.TabIndex = 5;
            this.groupBox6NextStart.TabStop = false;
            this.groupBox6NextStart.Text = "次回起動時に有効";
            // 
            // label6DefaultButton
            // 
            this.label6DefaultButton.AutoSize = true;
            this.label6DefaultButton.Location = new System.Drawing.Point(12, 29);
            this.label6DefaultButton.Name = "label6DefaultButton";
            this.label6DefaultButton.Size = new System.Drawing.Size(120, 15);
            this.label6DefaultButton.TabIndex = 0;
            this.label6DefaultButton.Text = "操作パネルの既定ボタン";
            // 
            // comboBoxDefaultButton
            // 
            this.comboBoxDefaultButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDefaultButton.FormattingEnabled = true;
            this.comboBoxDefaultButton.Items.AddRange(new object[] {
            "モニタ実行",
            "ロギング開始"});
            this.comboBoxDefaultButton.Location = new System.Drawing.Point(160, 26);
            this.comboBoxDefaultButton.Name = "comboBoxDefaultButton";
            this.comboBoxDefaultButton.Size = new System.Drawing.Size(150, 23);
            this.comboBoxDefaultButton.TabIndex = 1;
            // 
            // checkBoxNwsLessSimulation
            // 
            this.checkBoxNwsLessSimulation.AutoSize = true;
            this.checkBoxNwsLessSimulation.Location = new System.Drawing.Point(16, 60);
            this.checkBoxNwsLessSimulation.Name = "checkBoxNwsLessSimulation";
            this.checkBoxNwsLessSimulation.Size = new System.Drawing.Size(150, 19);
            this.checkBoxNwsLessSimulation.TabIndex = 2;
            this.checkBoxNwsLessSimulation.Text = "NWSレスシミュレーション";
            this.checkBoxNwsLessSimulation.UseVisualStyleBackColor = true;
            // 
            // checkBoxMaintenanceMode
            // 
            this.checkBoxMaintenanceMode.AutoSize = true;
            this.checkBoxMaintenanceMode.Location = new System.Drawing.Point(240, 60);
            this.checkBoxMaintenanceMode.Name = "checkBoxMaintenanceMode";
            this.checkBoxMaintenanceMode.Size = new System.Drawing.Size(200, 19);
            this.checkBoxMaintenanceMode.TabIndex = 3;
            this.checkBoxMaintenanceMode.Text = "メンテナンスモード (通信ログ)";
            this.checkBoxMaintenanceMode.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(342, 412);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 30);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK(&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(442, 412);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "キャンセル(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormOperationSetting
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(544, 454);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox6NextStart);
            this.Controls.Add(this.groupBox5Reference);
            this.Controls.Add(this.groupBox4Function);
            this.Controls.Add(this.groupBox3Communication);
            this.Controls.Add(this.groupBox2Report);
            this.Controls.Add(this.groupBox1Language);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOperationSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "操作設定";
            this.groupBox6NextStart.ResumeLayout(false);
            this.groupBox6NextStart.PerformLayout();
            this.groupBox5Reference.ResumeLayout(false);
            this.groupBox5Reference.PerformLayout();
            this.groupBox4Function.ResumeLayout(false);
            this.groupBox4Function.PerformLayout();
            this.groupBox3Communication.ResumeLayout(false);
            this.groupBox3Communication.PerformLayout();
            this.groupBox2Report.ResumeLayout(false);
            this.groupBox2Report.PerformLayout();
            this.groupBox1Language.ResumeLayout(false);
            this.groupBox1Language.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1Language;
        private System.Windows.Forms.ComboBox comboBoxLocale;
        private System.Windows.Forms.GroupBox groupBox2Report;
        private System.Windows.Forms.Label label2ReportMode;
        private System.Windows.Forms.ComboBox comboBoxReportMode;
        private System.Windows.Forms.Label label2Direction;
        private System.Windows.Forms.ComboBox comboBoxDirection;
        private System.Windows.Forms.GroupBox groupBox3Communication;
        private System.Windows.Forms.Label label3DeviceAddress;
        private System.Windows.Forms.TextBox textBoxDeviceAddress;
        private System.Windows.Forms.Label label3DeviceAddressRange;
        private System.Windows.Forms.Label label3ComTimeout;
        private System.Windows.Forms.TextBox textBoxComTimeout;
        private System.Windows.Forms.Label label3ComTimeoutRange;
        private System.Windows.Forms.Label label3WirelessTimeout;
        private System.Windows.Forms.TextBox textBoxWirelessTimeout;
        private System.Windows.Forms.Label label3WirelessTimeoutRange;
        private System.Windows.Forms.GroupBox groupBox4Function;
        private System.Windows.Forms.CheckBox checkBoxEnableMonitor;
        private System.Windows.Forms.CheckBox checkBoxEnableLogging;
        private System.Windows.Forms.CheckBox checkBoxEnableLoggingWhileMonitor;
        private System.Windows.Forms.CheckBox checkBoxEnablePrintGraph;
        private System.Windows.Forms.CheckBox checkBoxEnablePrintReport;
        private System.Windows.Forms.CheckBox checkBoxEnableReferenceLineJudgement;
        private System.Windows.Forms.GroupBox groupBox5Reference;
        private System.Windows.Forms.ComboBox comboBoxReferenceSettingFile;
        private System.Windows.Forms.GroupBox groupBox6NextStart;
        private System.Windows.Forms.Label label6DefaultButton;
        private System.Windows.Forms.ComboBox comboBoxDefaultButton;
        private System.Windows.Forms.CheckBox checkBoxNwsLessSimulation;
        private System.Windows.Forms.CheckBox checkBoxMaintenanceMode;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
