namespace N02NwsSetting
{
    partial class FormNwsSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNwsSetting));
            this.labelSimulation = new System.Windows.Forms.Label();
            this.label1Current = new System.Windows.Forms.Label();
            this.textBoxCurrent = new System.Windows.Forms.TextBox();
            this.label2New = new System.Windows.Forms.Label();
            this.textBoxSamplingTime = new System.Windows.Forms.TextBox();
            this.comboBoxUnit = new System.Windows.Forms.ComboBox();
            this.label3Range = new System.Windows.Forms.Label();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSimulation
            // 
            this.labelSimulation.AutoSize = true;
            this.labelSimulation.ForeColor = System.Drawing.Color.Red;
            this.labelSimulation.Location = new System.Drawing.Point(12, 12);
            this.labelSimulation.Name = "labelSimulation";
            this.labelSimulation.Size = new System.Drawing.Size(150, 15);
            this.labelSimulation.TabIndex = 0;
            this.labelSimulation.Text = "シミュレーションモード実行中";
            this.labelSimulation.Visible = false;
            // 
            // label1Current
            // 
            this.label1Current.AutoSize = true;
            this.label1Current.Location = new System.Drawing.Point(12, 43);
            this.label1Current.Name = "label1Current";
            this.label1Current.Size = new System.Drawing.Size(100, 15);
            this.label1Current.TabIndex = 1;
            this.label1Current.Text = "現在のサンプリング周期";
            // 
            // textBoxCurrent
            // 
            this.textBoxCurrent.Location = new System.Drawing.Point(160, 40);
            this.textBoxCurrent.Name = "textBoxCurrent";
            this.textBoxCurrent.ReadOnly = true;
            this.textBoxCurrent.Size = new System.Drawing.Size(190, 23);
            this.textBoxCurrent.TabIndex = 2;
            this.textBoxCurrent.TabStop = false;
            // 
            // label2New
            // 
            this.label2New.AutoSize = true;
            this.label2New.Location = new System.Drawing.Point(12, 79);
            this.label2New.Name = "label2New";
            this.label2New.Size = new System.Drawing.Size(100, 15);
            this.label2New.TabIndex = 3;
            this.label2New.Text = "新しいサンプリング周期";
            // 
            // textBoxSamplingTime
            // 
            this.textBoxSamplingTime.Location = new System.Drawing.Point(160, 76);
            this.textBoxSamplingTime.Name = "textBoxSamplingTime";
            this.textBoxSamplingTime.Size = new System.Drawing.Size(80, 23);
            this.textBoxSamplingTime.TabIndex = 4;
            this.textBoxSamplingTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit.FormattingEnabled = true;
            this.comboBoxUnit.Items.AddRange(new object[] {
            "× 0.1秒",
            "× 1秒",
            "× 1分"});
            this.comboBoxUnit.Location = new System.Drawing.Point(250, 76);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(100, 23);
            this.comboBoxUnit.TabIndex = 5;
            // 
            // label3Range
            // 
            this.label3Range.AutoSize = true;
            this.label3Range.Location = new System.Drawing.Point(160, 108);
            this.label3Range.Name = "label3Range";
            this.label3Range.Size = new System.Drawing.Size(120, 15);
            this.label3Range.TabIndex = 6;
            this.label3Range.Text = "設定範囲 : 1 ～ 60 秒";
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(160, 140);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(90, 30);
            this.buttonWrite.TabIndex = 7;
            this.buttonWrite.Text = "書込(&W)";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(260, 140);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "キャンセル(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormNwsSetting
            // 
            this.AcceptButton = this.buttonWrite;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(364, 184);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.label3Range);
            this.Controls.Add(this.comboBoxUnit);
            this.Controls.Add(this.textBoxSamplingTime);
            this.Controls.Add(this.label2New);
            this.Controls.Add(this.textBoxCurrent);
            this.Controls.Add(this.label1Current);
            this.Controls.Add(this.labelSimulation);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNwsSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NWS設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSimulation;
        private System.Windows.Forms.Label label1Current;
        private System.Windows.Forms.TextBox textBoxCurrent;
        private System.Windows.Forms.Label label2New;
        private System.Windows.Forms.TextBox textBoxSamplingTime;
        private System.Windows.Forms.ComboBox comboBoxUnit;
        private System.Windows.Forms.Label label3Range;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Button buttonCancel;
    }
}
