namespace P04Com1
{
	partial class CComSetForm1
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
			this.labelPort = new System.Windows.Forms.Label();
			this.textBoxPort = new System.Windows.Forms.TextBox();
			this.labelBaudRate = new System.Windows.Forms.Label();
			this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
			this.labelDataBits = new System.Windows.Forms.Label();
			this.comboBoxDataBits = new System.Windows.Forms.ComboBox();
			this.labelParity = new System.Windows.Forms.Label();
			this.comboBoxParity = new System.Windows.Forms.ComboBox();
			this.labelStopBits = new System.Windows.Forms.Label();
			this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
			this.labelSendInterval = new System.Windows.Forms.Label();
			this.numericUpDownSendInterval = new System.Windows.Forms.NumericUpDown();
			this.labelTimeout = new System.Windows.Forms.Label();
			this.numericUpDownTimeout = new System.Windows.Forms.NumericUpDown();
			this.labelRetry = new System.Windows.Forms.Label();
			this.numericUpDownRetry = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSendInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetry)).BeginInit();
			this.SuspendLayout();
			// 
			// labelPort
			// 
			this.labelPort.AutoSize = true;
			this.labelPort.Location = new System.Drawing.Point(12, 15);
			this.labelPort.Name = "labelPort";
			this.labelPort.TabIndex = 0;
			this.labelPort.Text = "Port";
			// 
			// textBoxPort
			// 
			this.textBoxPort.Location = new System.Drawing.Point(140, 12);
			this.textBoxPort.Name = "textBoxPort";
			this.textBoxPort.Size = new System.Drawing.Size(160, 20);
			this.textBoxPort.TabIndex = 1;
			// 
			// labelBaudRate
			// 
			this.labelBaudRate.AutoSize = true;
			this.labelBaudRate.Location = new System.Drawing.Point(12, 43);
			this.labelBaudRate.Name = "labelBaudRate";
			this.labelBaudRate.TabIndex = 2;
			this.labelBaudRate.Text = "Baud rate";
			// 
			// comboBoxBaudRate
			// 
			this.comboBoxBaudRate.Location = new System.Drawing.Point(140, 40);
			this.comboBoxBaudRate.Name = "comboBoxBaudRate";
			this.comboBoxBaudRate.Size = new System.Drawing.Size(160, 20);
			this.comboBoxBaudRate.TabIndex = 3;
			// 
			// labelDataBits
			// 
			this.labelDataBits.AutoSize = true;
			this.labelDataBits.Location = new System.Drawing.Point(12, 71);
			this.labelDataBits.Name = "labelDataBits";
			this.labelDataBits.TabIndex = 4;
			this.labelDataBits.Text = "Data bits";
			// 
			// comboBoxDataBits
			// 
			this.comboBoxDataBits.Location = new System.Drawing.Point(140, 68);
			this.comboBoxDataBits.Name = "comboBoxDataBits";
			this.comboBoxDataBits.Size = new System.Drawing.Size(160, 20);
			this.comboBoxDataBits.TabIndex = 5;
			this.comboBoxDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// labelParity
			// 
			this.labelParity.AutoSize = true;
			this.labelParity.Location = new System.Drawing.Point(12, 99);
			this.labelParity.Name = "labelParity";
			this.labelParity.TabIndex = 6;
			this.labelParity.Text = "Parity";
			// 
			// comboBoxParity
			// 
			this.comboBoxParity.Location = new System.Drawing.Point(140, 96);
			this.comboBoxParity.Name = "comboBoxParity";
			this.comboBoxParity.Size = new System.Drawing.Size(160, 20);
			this.comboBoxParity.TabIndex = 7;
			this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// labelStopBits
			// 
			this.labelStopBits.AutoSize = true;
			this.labelStopBits.Location = new System.Drawing.Point(12, 127);
			this.labelStopBits.Name = "labelStopBits";
			this.labelStopBits.TabIndex = 8;
			this.labelStopBits.Text = "Stop bits";
			// 
			// comboBoxStopBits
			// 
			this.comboBoxStopBits.Location = new System.Drawing.Point(140, 124);
			this.comboBoxStopBits.Name = "comboBoxStopBits";
			this.comboBoxStopBits.Size = new System.Drawing.Size(160, 20);
			this.comboBoxStopBits.TabIndex = 9;
			this.comboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// labelSendInterval
			// 
			this.labelSendInterval.AutoSize = true;
			this.labelSendInterval.Location = new System.Drawing.Point(12, 155);
			this.labelSendInterval.Name = "labelSendInterval";
			this.labelSendInterval.TabIndex = 10;
			this.labelSendInterval.Text = "Send interval [ms]";
			// 
			// numericUpDownSendInterval
			// 
			this.numericUpDownSendInterval.Location = new System.Drawing.Point(140, 152);
			this.numericUpDownSendInterval.Name = "numericUpDownSendInterval";
			this.numericUpDownSendInterval.Size = new System.Drawing.Size(160, 20);
			this.numericUpDownSendInterval.TabIndex = 11;
			this.numericUpDownSendInterval.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.numericUpDownSendInterval.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// labelTimeout
			// 
			this.labelTimeout.AutoSize = true;
			this.labelTimeout.Location = new System.Drawing.Point(12, 183);
			this.labelTimeout.Name = "labelTimeout";
			this.labelTimeout.TabIndex = 12;
			this.labelTimeout.Text = "Timeout [s]";
			// 
			// numericUpDownTimeout
			// 
			this.numericUpDownTimeout.Location = new System.Drawing.Point(140, 180);
			this.numericUpDownTimeout.Name = "numericUpDownTimeout";
			this.numericUpDownTimeout.Size = new System.Drawing.Size(160, 20);
			this.numericUpDownTimeout.TabIndex = 13;
			this.numericUpDownTimeout.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.numericUpDownTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// labelRetry
			// 
			this.labelRetry.AutoSize = true;
			this.labelRetry.Location = new System.Drawing.Point(12, 211);
			this.labelRetry.Name = "labelRetry";
			this.labelRetry.TabIndex = 14;
			this.labelRetry.Text = "Retry count";
			// 
			// numericUpDownRetry
			// 
			this.numericUpDownRetry.Location = new System.Drawing.Point(140, 208);
			this.numericUpDownRetry.Name = "numericUpDownRetry";
			this.numericUpDownRetry.Size = new System.Drawing.Size(160, 20);
			this.numericUpDownRetry.TabIndex = 15;
			this.numericUpDownRetry.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericUpDownRetry.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(144, 244);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 16;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(225, 244);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 17;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// CComSetForm1
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(314, 279);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownRetry);
			this.Controls.Add(this.labelRetry);
			this.Controls.Add(this.numericUpDownTimeout);
			this.Controls.Add(this.labelTimeout);
			this.Controls.Add(this.numericUpDownSendInterval);
			this.Controls.Add(this.labelSendInterval);
			this.Controls.Add(this.comboBoxStopBits);
			this.Controls.Add(this.labelStopBits);
			this.Controls.Add(this.comboBoxParity);
			this.Controls.Add(this.labelParity);
			this.Controls.Add(this.comboBoxDataBits);
			this.Controls.Add(this.labelDataBits);
			this.Controls.Add(this.comboBoxBaudRate);
			this.Controls.Add(this.labelBaudRate);
			this.Controls.Add(this.textBoxPort);
			this.Controls.Add(this.labelPort);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CComSetForm1";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Communication settings";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSendInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetry)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelPort;
		private System.Windows.Forms.TextBox textBoxPort;
		private System.Windows.Forms.Label labelBaudRate;
		private System.Windows.Forms.ComboBox comboBoxBaudRate;
		private System.Windows.Forms.Label labelDataBits;
		private System.Windows.Forms.ComboBox comboBoxDataBits;
		private System.Windows.Forms.Label labelParity;
		private System.Windows.Forms.ComboBox comboBoxParity;
		private System.Windows.Forms.Label labelStopBits;
		private System.Windows.Forms.ComboBox comboBoxStopBits;
		private System.Windows.Forms.Label labelSendInterval;
		private System.Windows.Forms.NumericUpDown numericUpDownSendInterval;
		private System.Windows.Forms.Label labelTimeout;
		private System.Windows.Forms.NumericUpDown numericUpDownTimeout;
		private System.Windows.Forms.Label labelRetry;
		private System.Windows.Forms.NumericUpDown numericUpDownRetry;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
	}
}
