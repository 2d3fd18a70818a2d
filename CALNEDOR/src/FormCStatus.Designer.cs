using System;

namespace CALNEDOR
{
    partial class FormCStatus
    {
        #region ローカル変数

        public String[] BatteryText = { "0:電池交換時期", "1:電池残量低下", "2:電池残量に余裕あり"};
        public String[] WirelessText = { "0:無線通信異常", "1:無線通信正常,電波強度弱", "2:無線通信正常,電波強度強"};

        #endregion

        #region プロパティ

        private FormMainFrame ViewMainFrame { get; set; }

        private CNwsCom Report { get; set; }

        private Int32 UpdateCycleSecondCounter { get; set; }

        #endregion

        #region パブリック・メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="viewMainFrame">メインフォーム</param>
        public FormCStatus(FormMainFrame viewMainFrame)
        {
            this.InitializeComponent();

            // ロガーオブジェクトを取得する
            this.ViewMainFrame = viewMainFrame;
            this.Report = this.ViewMainFrame.Logger.NwsCom;

            // 開始情報を設定する
            this.UpdateCycleSecondCounter = 0;

            switch (this.ViewMainFrame.OperationSetting.LocaleCode)
            {
                case 0x0411:		// 日本語
                    this.Text = "機器状態";
                    break;

                default:
                    this.Text = "Controller status";

                    this.checkedListBox11.Items[0] = "b0:B.O";
                    this.checkedListBox11.Items[1] = "b1:Internal ALM";
                    this.checkedListBox11.Items[2] = "b2:Adjust data error";
                    this.checkedListBox11.Items[3] = "b3:A/D error";
                    this.checkedListBox11.Items[4] = "b4:PV error";

                    this.checkedListBox12.Items[0] = "b0:B.O";
                    this.checkedListBox12.Items[1] = "b1:Internal ALM";
                    this.checkedListBox12.Items[2] = "b2:Adjust data error";
                    this.checkedListBox12.Items[3] = "b3:A/D error";
                    this.checkedListBox12.Items[4] = "b4:PV error";

                    this.checkedListBox13.Items[0] = "b0:B.O";
                    this.checkedListBox13.Items[1] = "b1:Internal ALM";
                    this.checkedListBox13.Items[2] = "b2:Adjust data error";
                    this.checkedListBox13.Items[3] = "b3:A/D error";
                    this.checkedListBox13.Items[4] = "b4:PV error";

                    this.checkedListBox14.Items[0] = "b0:B.O";
                    this.checkedListBox14.Items[1] = "b1:Internal ALM";
                    this.checkedListBox14.Items[2] = "b2:Adjust data error";
                    this.checkedListBox14.Items[3] = "b3:A/D error";
                    this.checkedListBox14.Items[4] = "b4:PV error";

                    this.checkedListBox15.Items[0] = "b0:B.O";
                    this.checkedListBox15.Items[1] = "b1:Internal ALM";
                    this.checkedListBox15.Items[2] = "b2:Adjust data error";
                    this.checkedListBox15.Items[3] = "b3:A/D error";
                    this.checkedListBox15.Items[4] = "b4:PV error";

                    this.checkedListBox16.Items[0] = "b0:B.O";
                    this.checkedListBox16.Items[1] = "b1:Internal ALM";
                    this.checkedListBox16.Items[2] = "b2:Adjust data error";
                    this.checkedListBox16.Items[3] = "b3:A/D error";
                    this.checkedListBox16.Items[4] = "b4:PV error";

                    this.checkedListBox41.Items[0] = "b0:Unused";
                    this.checkedListBox41.Items[1] = "b1:Memory error";
                    this.checkedListBox41.Items[2] = "b2:Circuit error";

                    this.BatteryText[0] = "0:Low";
                    this.BatteryText[1] = "1:Medium";
                    this.BatteryText[2] = "2:High";

                    this.WirelessText[0] = "0:Error";
                    this.WirelessText[1] = "1:Weak";
                    this.WirelessText[2] = "2:Strong";
                    break;
            }

            this.groupBox1.Text = CText1.TextDeviceStatus.Sensor;
            this.groupBox2.Text = CText1.TextDeviceStatus.Battery;
            this.groupBox3.Text = CText1.TextDeviceStatus.Wireless;
            this.groupBox4.Text = CText1.TextDeviceStatus.ErrorCode;

            this.UpdateView();

            // フォームを表示する
            this.Show();

            // タイマーを開始する
            this.timer1.Interval = FormCStatus.UpdateCycleMillisecond;
            this.timer1.Start();
        }

        #endregion

        #region プライベート・メソッド

        /// <summary>
        /// 機器状態を再表示
        /// </summary>
        private Boolean UpdateView()
        {
            if (this.Report == null)
            {
                return false;
            }

            // メインフレームから機器状態を読み出す

            this.UpdateViewSensor(this.Report.MRA0008_SensorError[0], this.checkedListBox11);
            this.UpdateViewSensor(this.Report.MRA0008_SensorError[1], this.checkedListBox12);
            this.UpdateViewSensor(this.Report.MRA0008_SensorError[2], this.checkedListBox13);
            this.UpdateViewSensor(this.Report.MRA0008_SensorError[3], this.checkedListBox14);
            this.UpdateViewSensor(this.Report.MRA0008_SensorError[4], this.checkedListBox15);
            this.UpdateViewSensor(this.Report.MRA0008_SensorError[5], this.checkedListBox16);

            // 電池状態

            UInt16 data1 = this.Report.MRA0010_Battery;

            if (this.BatteryText.Length <= data1)
            {
                data1 = 0;
            }

            this.textBox21.Text = this.BatteryText[data1];

            switch (data1)
            {
                case 0:
                    this.textBox21.BackColor = System.Drawing.Color.Tomato;
                    break;

                case 1:
                    this.textBox21.BackColor = System.Drawing.Color.Yellow;
                    break;

                default:
                    this.textBox21.BackColor = System.Drawing.Color.White;
                    break;
            }

            // 無線状態

            data1 = this.Report.MRA0018_Wireless;

            if (this.WirelessText.Length <= data1)
            {
                data1 = 0;
            }

            this.textBox31.Text = this.WirelessText[data1];

            switch (data1)
            {
                case 0:
                    this.textBox31.BackColor = System.Drawing.Color.Tomato;
                    break;

                case 1:
                    this.textBox31.BackColor = System.Drawing.Color.Yellow;
                    break;

                default:
                    this.textBox31.BackColor = System.Drawing.Color.White;
                    break;
            }

            // エラー状態

            data1 = this.Report.MRA0020_ErrorCode;
            this.checkedListBox41.SetItemChecked(0, (data1 & (1 << 0)).Equals(1 << 0));
            this.checkedListBox41.SetItemChecked(1, (data1 & (1 << 1)).Equals(1 << 1));
            this.checkedListBox41.SetItemChecked(2, (data1 & (1 << 2)).Equals(1 << 2));

            if ((data1 & 7) != 0)
            {
                this.checkedListBox41.BackColor = System.Drawing.Color.Tomato;
            }
            else
            {
                this.checkedListBox41.BackColor = System.Drawing.Color.White;
            }

            this.ViewMainFrame.UpdateStatusOverview(false);

            return true;
        }

        /// <summary>
        /// センサの機器状態を再表示
        /// </summary>
        private void UpdateViewSensor(UInt16 data, System.Windows.Forms.CheckedListBox checkedListBox)
        {
            checkedListBox.SetItemChecked(0, (data & (1 << 0)).Equals(1 << 0));
            checkedListBox.SetItemChecked(1, (data & (1 << 1)).Equals(1 << 1));
            checkedListBox.SetItemChecked(2, (data & (1 << 2)).Equals(1 << 2));
            checkedListBox.SetItemChecked(3, (data & (1 << 3)).Equals(1 << 3));
            checkedListBox.SetItemChecked(4, (data & (1 << 4)).Equals(1 << 4));

            if ((data & 0x1F) != 0)
            {
                checkedListBox.BackColor = System.Drawing.Color.Tomato;
            }
            else
            {
                checkedListBox.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// ボタン OK クリック
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// タイマー Tick EVENT
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // 未更新サイクルの場合
            if (0 < this.UpdateCycleSecondCounter)
            {
                this.UpdateCycleSecondCounter--;
                return;
            }

            // 更新サイクルをリセットする
            this.UpdateCycleSecondCounter = (this.ViewMainFrame.Logger.Vc.Com.Set.RetryCount * this.ViewMainFrame.Logger.Vc.Com.Set.TimeoutTime + 1) * (1000 / this.timer1.Interval);

            Boolean isExecute = true;

            if ((this.ViewMainFrame.Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.LOGGING) && (this.ViewMainFrame.Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.MONITORING))
            {
                // コントローラから機器状態を読み出す
                isExecute = this.ViewMainFrame.ReadControllerStatus();
            }

            if (isExecute)
            {
                this.UpdateView();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// フォーム FormClosing EVENT
        /// </summary>
        private void FormCStatus_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // タイマーを終了する
            this.timer1.Stop();

            System.Windows.Forms.Cursor current = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // 待機する
            System.Threading.Thread.Sleep(this.timer1.Interval);

            this.ViewMainFrame.UpdateStatusOverview(true);

            // ロガーの機器状態を取得する前の状態に戻す

            if ((this.ViewMainFrame.Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.LOGGING) && (this.ViewMainFrame.Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.MONITORING) && (this.ViewMainFrame.Logger.Vc.IsActCom))
            {
                // 接続している場合、切断する
                this.ViewMainFrame.Logger.Vc.Disconnect();
            }

            System.Windows.Forms.Cursor.Current = current;
        }

        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckedListBox checkedListBox16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckedListBox checkedListBox15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckedListBox checkedListBox14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckedListBox checkedListBox13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckedListBox checkedListBox12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckedListBox checkedListBox11;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckedListBox checkedListBox41;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCStatus));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.checkedListBox16 = new System.Windows.Forms.CheckedListBox();
            this.label15 = new System.Windows.Forms.Label();
            this.checkedListBox15 = new System.Windows.Forms.CheckedListBox();
            this.label14 = new System.Windows.Forms.Label();
            this.checkedListBox14 = new System.Windows.Forms.CheckedListBox();
            this.label13 = new System.Windows.Forms.Label();
            this.checkedListBox13 = new System.Windows.Forms.CheckedListBox();
            this.label12 = new System.Windows.Forms.Label();
            this.checkedListBox12 = new System.Windows.Forms.CheckedListBox();
            this.label11 = new System.Windows.Forms.Label();
            this.checkedListBox11 = new System.Windows.Forms.CheckedListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkedListBox41 = new System.Windows.Forms.CheckedListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.checkedListBox16);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.checkedListBox15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.checkedListBox14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.checkedListBox13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.checkedListBox12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.checkedListBox11);
            this.groupBox1.Location = new System.Drawing.Point(14, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(227, 637);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Sensor";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 530);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 15);
            this.label16.TabIndex = 11;
            this.label16.Text = "ch6:";
            // 
            // checkedListBox16
            // 
            this.checkedListBox16.FormattingEnabled = true;
            this.checkedListBox16.Items.AddRange(new object[] {
            "b0:断線警報",
            "b1:内部温度警報",
            "b2:調整データ異常",
            "b3:A/D異常",
            "b4:ロギング可能温度"});
            this.checkedListBox16.Location = new System.Drawing.Point(45, 530);
            this.checkedListBox16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkedListBox16.Name = "checkedListBox16";
            this.checkedListBox16.Size = new System.Drawing.Size(172, 94);
            this.checkedListBox16.TabIndex = 16;
            this.checkedListBox16.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 428);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 15);
            this.label15.TabIndex = 9;
            this.label15.Text = "ch5:";
            // 
            // checkedListBox15
            // 
            this.checkedListBox15.FormattingEnabled = true;
            this.checkedListBox15.Items.AddRange(new object[] {
            "b0:断線警報",
            "b1:内部温度警報",
            "b2:調整データ異常",
            "b3:A/D異常",
            "b4:ロギング可能温度"});
            this.checkedListBox15.Location = new System.Drawing.Point(45, 428);
            this.checkedListBox15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkedListBox15.Name = "checkedListBox15";
            this.checkedListBox15.Size = new System.Drawing.Size(172, 94);
            this.checkedListBox15.TabIndex = 15;
            this.checkedListBox15.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 326);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 15);
            this.label14.TabIndex = 7;
            this.label14.Text = "ch4:";
            // 
            // checkedListBox14
            // 
            this.checkedListBox14.FormattingEnabled = true;
            this.checkedListBox14.Items.AddRange(new object[] {
            "b0:断線警報",
            "b1:内部温度警報",
            "b2:調整データ異常",
            "b3:A/D異常",
            "b4:ロギング可能温度"});
            this.checkedListBox14.Location = new System.Drawing.Point(45, 326);
            this.checkedListBox14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkedListBox14.Name = "checkedListBox14";
            this.checkedListBox14.Size = new System.Drawing.Size(172, 94);
            this.checkedListBox14.TabIndex = 14;
            this.checkedListBox14.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 223);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 15);
            this.label13.TabIndex = 5;
            this.label13.Text = "ch3:";
            // 
            // checkedListBox13
            // 
            this.checkedListBox13.FormattingEnabled = true;
            this.checkedListBox13.Items.AddRange(new object[] {
            "b0:断線警報",
            "b1:内部温度警報",
            "b2:調整データ異常",
            "b3:A/D異常",
            "b4:ロギング可能温度"});
            this.checkedListBox13.Location = new System.Drawing.Point(45, 223);
            this.checkedListBox13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkedListBox13.Name = "checkedListBox13";
            this.checkedListBox13.Size = new System.Drawing.Size(172, 94);
            this.checkedListBox13.TabIndex = 13;
            this.checkedListBox13.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 121);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 15);
            this.label12.TabIndex = 3;
            this.label12.Text = "ch2:";
            // 
            // checkedListBox12
            // 
            this.checkedListBox12.FormattingEnabled = true;
            this.checkedListBox12.Items.AddRange(new object[] {
            "b0:断線警報",
            "b1:内部温度警報",
            "b2:調整データ異常",
            "b3:A/D異常",
            "b4:ロギング可能温度"});
            this.checkedListBox12.Location = new System.Drawing.Point(45, 121);
            this.checkedListBox12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkedListBox12.Name = "checkedListBox12";
            this.checkedListBox12.Size = new System.Drawing.Size(172, 94);
            this.checkedListBox12.TabIndex = 12;
            this.checkedListBox12.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 15);
            this.label11.TabIndex = 1;
            this.label11.Text = "ch1:";
            // 
            // checkedListBox11
            // 
            this.checkedListBox11.BackColor = System.Drawing.SystemColors.Window;
            this.checkedListBox11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkedListBox11.FormattingEnabled = true;
            this.checkedListBox11.Items.AddRange(new object[] {
            "b0:断線警報",
            "b1:内部温度警報",
            "b2:調整データ異常",
            "b3:A/D異常",
            "b4:ロギング可能温度"});
            this.checkedListBox11.Location = new System.Drawing.Point(45, 19);
            this.checkedListBox11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkedListBox11.Name = "checkedListBox11";
            this.checkedListBox11.Size = new System.Drawing.Size(172, 94);
            this.checkedListBox11.TabIndex = 11;
            this.checkedListBox11.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox21);
            this.groupBox2.Location = new System.Drawing.Point(247, 15);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(294, 59);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2. Battery";
            // 
            // textBox21
            // 
            this.textBox21.Location = new System.Drawing.Point(6, 23);
            this.textBox21.Name = "textBox21";
            this.textBox21.ReadOnly = true;
            this.textBox21.Size = new System.Drawing.Size(279, 23);
            this.textBox21.TabIndex = 21;
            this.textBox21.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox31);
            this.groupBox3.Location = new System.Drawing.Point(247, 82);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(294, 60);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "3. Wireless";
            // 
            // textBox31
            // 
            this.textBox31.Location = new System.Drawing.Point(6, 23);
            this.textBox31.Name = "textBox31";
            this.textBox31.ReadOnly = true;
            this.textBox31.Size = new System.Drawing.Size(279, 23);
            this.textBox31.TabIndex = 31;
            this.textBox31.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkedListBox41);
            this.groupBox4.Location = new System.Drawing.Point(247, 150);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(189, 89);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "4. Error code";
            // 
            // checkedListBox41
            // 
            this.checkedListBox41.FormattingEnabled = true;
            this.checkedListBox41.Items.AddRange(new object[] {
            "b0:未使用",
            "b1:データバックアップ不良",
            "b2:無線回路不良"});
            this.checkedListBox41.Location = new System.Drawing.Point(7, 22);
            this.checkedListBox41.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkedListBox41.Name = "checkedListBox41";
            this.checkedListBox41.Size = new System.Drawing.Size(172, 58);
            this.checkedListBox41.TabIndex = 41;
            this.checkedListBox41.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(444, 617);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 36);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK(&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormCStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 665);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormCStatus";
            this.Text = "Controller status";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCStatus_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
