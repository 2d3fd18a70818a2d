namespace CALNEDOR
{
    partial class FormManual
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManual));
            this.textBoxManual = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxManual
            // 
            this.textBoxManual.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxManual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxManual.Location = new System.Drawing.Point(0, 0);
            this.textBoxManual.Multiline = true;
            this.textBoxManual.Name = "textBoxManual";
            this.textBoxManual.ReadOnly = true;
            this.textBoxManual.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxManual.Size = new System.Drawing.Size(684, 561);
            this.textBoxManual.TabIndex = 0;
            // 
            // FormManual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 561);
            this.Controls.Add(this.textBoxManual);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormManual";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "操作説明";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxManual;
    }
}
