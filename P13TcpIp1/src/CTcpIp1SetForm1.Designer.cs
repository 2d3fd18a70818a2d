namespace P13TcpIp1
{
	partial class CTcpIp1SetForm1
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
			this.labelIpAddress = new System.Windows.Forms.Label();
			this.textBoxIpAddress = new System.Windows.Forms.TextBox();
			this.labelTcpPort = new System.Windows.Forms.Label();
			this.numericUpDownTcpPort = new System.Windows.Forms.NumericUpDown();
			this.labelTimeout = new System.Windows.Forms.Label();
			this.numericUpDownTimeout = new System.Windows.Forms.NumericUpDown();
			this.labelRetry = new System.Windows.Forms.Label();
			this.numericUpDownRetry = new System.Windows.Forms.NumericUpDown();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetry)).BeginInit();
			this.SuspendLayout();
			// 
			// labelIpAddress
			// 
			this.labelIpAddress.AutoSize = true;
			this.labelIpAddress.Location = new System.Drawing.Point(12, 15);
			this.labelIpAddress.Name = "labelIpAddress";
			this.labelIpAddress.TabIndex = 0;
			this.labelIpAddress.Text = "IP address";
			// 
			// textBoxIpAddress
			// 
			this.textBoxIpAddress.Location = new System.Drawing.Point(140, 12);
			this.textBoxIpAddress.Name = "textBoxIpAddress";
			this.textBoxIpAddress.Size = new System.Drawing.Size(160, 20);
			this.textBoxIpAddress.TabIndex = 1;
			// 
			// labelTcpPort
			// 
			this.labelTcpPort.AutoSize = true;
			this.labelTcpPort.Location = new System.Drawing.Point(12, 43);
			this.labelTcpPort.Name = "labelTcpPort";
			this.labelTcpPort.TabIndex = 2;
			this.labelTcpPort.Text = "Port";
			// 
			// numericUpDownTcpPort
			// 
			this.numericUpDownTcpPort.Location = new System.Drawing.Point(140, 40);
			this.numericUpDownTcpPort.Name = "numericUpDownTcpPort";
			this.numericUpDownTcpPort.Size = new System.Drawing.Size(160, 20);
			this.numericUpDownTcpPort.TabIndex = 3;
			this.numericUpDownTcpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numericUpDownTcpPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// labelTimeout
			// 
			this.labelTimeout.AutoSize = true;
			this.labelTimeout.Location = new System.Drawing.Point(12, 71);
			this.labelTimeout.Name = "labelTimeout";
			this.labelTimeout.TabIndex = 4;
			this.labelTimeout.Text = "Timeout [s]";
			// 
			// numericUpDownTimeout
			// 
			this.numericUpDownTimeout.Location = new System.Drawing.Point(140, 68);
			this.numericUpDownTimeout.Name = "numericUpDownTimeout";
			this.numericUpDownTimeout.Size = new System.Drawing.Size(160, 20);
			this.numericUpDownTimeout.TabIndex = 5;
			this.numericUpDownTimeout.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.numericUpDownTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// labelRetry
			// 
			this.labelRetry.AutoSize = true;
			this.labelRetry.Location = new System.Drawing.Point(12, 99);
			this.labelRetry.Name = "labelRetry";
			this.labelRetry.TabIndex = 6;
			this.labelRetry.Text = "Retry count";
			// 
			// numericUpDownRetry
			// 
			this.numericUpDownRetry.Location = new System.Drawing.Point(140, 96);
			this.numericUpDownRetry.Name = "numericUpDownRetry";
			this.numericUpDownRetry.Size = new System.Drawing.Size(160, 20);
			this.numericUpDownRetry.TabIndex = 7;
			this.numericUpDownRetry.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericUpDownRetry.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(144, 132);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 8;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(225, 132);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// CTcpIp1SetForm1
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(314, 167);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.numericUpDownRetry);
			this.Controls.Add(this.labelRetry);
			this.Controls.Add(this.numericUpDownTimeout);
			this.Controls.Add(this.labelTimeout);
			this.Controls.Add(this.numericUpDownTcpPort);
			this.Controls.Add(this.labelTcpPort);
			this.Controls.Add(this.textBoxIpAddress);
			this.Controls.Add(this.labelIpAddress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CTcpIp1SetForm1";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Communication settings";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetry)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelIpAddress;
		private System.Windows.Forms.TextBox textBoxIpAddress;
		private System.Windows.Forms.Label labelTcpPort;
		private System.Windows.Forms.NumericUpDown numericUpDownTcpPort;
		private System.Windows.Forms.Label labelTimeout;
		private System.Windows.Forms.NumericUpDown numericUpDownTimeout;
		private System.Windows.Forms.Label labelRetry;
		private System.Windows.Forms.NumericUpDown numericUpDownRetry;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
	}
}
