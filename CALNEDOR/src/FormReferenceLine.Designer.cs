namespace CALNEDOR
{
    partial class FormReferenceLine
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReferenceLine));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxSetting = new System.Windows.Forms.GroupBox();
            this.dataGridViewData = new System.Windows.Forms.DataGridView();
            this.ColumnNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHigh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelPlotCounterTitle = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelPlotCounterValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.textBoxReferenceLineSetting = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.groupBoxSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBoxSetting);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 705);
            this.panel1.TabIndex = 1;
            // 
            // groupBoxSetting
            // 
            this.groupBoxSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSetting.Controls.Add(this.textBoxReferenceLineSetting);
            this.groupBoxSetting.Controls.Add(this.dataGridViewData);
            this.groupBoxSetting.Location = new System.Drawing.Point(12, 3);
            this.groupBoxSetting.Name = "groupBoxSetting";
            this.groupBoxSetting.Size = new System.Drawing.Size(295, 690);
            this.groupBoxSetting.TabIndex = 3;
            this.groupBoxSetting.TabStop = false;
            this.groupBoxSetting.Text = "Setting";
            // 
            // dataGridViewData
            // 
            this.dataGridViewData.AllowDrop = true;
            this.dataGridViewData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewData.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnNum,
            this.ColumnTime,
            this.ColumnLow,
            this.ColumnHigh});
            // After the columns: Mono sizes the new row's cells while a column is added, and throws.
            this.dataGridViewData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewData.Location = new System.Drawing.Point(6, 115);
            this.dataGridViewData.Name = "dataGridViewData";
            this.dataGridViewData.RowHeadersVisible = false;
            this.dataGridViewData.RowTemplate.Height = 21;
            this.dataGridViewData.Size = new System.Drawing.Size(283, 569);
            this.dataGridViewData.TabIndex = 0;
            this.dataGridViewData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewData_CellEndEdit);
            this.dataGridViewData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridViewData_KeyUp);
            // 
            // ColumnNum
            // 
            this.ColumnNum.FillWeight = 40F;
            this.ColumnNum.HeaderText = "No.";
            this.ColumnNum.Name = "ColumnNum";
            this.ColumnNum.ReadOnly = true;
            this.ColumnNum.Width = 52;
            // 
            // ColumnTime
            // 
            this.ColumnTime.FillWeight = 90F;
            this.ColumnTime.HeaderText = "Time[sec]";
            this.ColumnTime.Name = "ColumnTime";
            this.ColumnTime.Width = 91;
            // 
            // ColumnLow
            // 
            this.ColumnLow.FillWeight = 60F;
            this.ColumnLow.HeaderText = "Low";
            this.ColumnLow.Name = "ColumnLow";
            this.ColumnLow.Width = 56;
            // 
            // ColumnHigh
            // 
            this.ColumnHigh.FillWeight = 60F;
            this.ColumnHigh.HeaderText = "High";
            this.ColumnHigh.Name = "ColumnHigh";
            this.ColumnHigh.Width = 58;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openOToolStripMenuItem,
            this.saveSToolStripMenuItem,
            this.saveAsAToolStripMenuItem,
            this.printPToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitXToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            this.fileFToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.fileFToolStripMenuItem.Text = "File(&F)";
            // 
            // openOToolStripMenuItem
            // 
            this.openOToolStripMenuItem.Name = "openOToolStripMenuItem";
            this.openOToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.openOToolStripMenuItem.Text = "Open(&O)";
            this.openOToolStripMenuItem.Click += new System.EventHandler(this.openOToolStripMenuItem_Click);
            // 
            // saveSToolStripMenuItem
            // 
            this.saveSToolStripMenuItem.Name = "saveSToolStripMenuItem";
            this.saveSToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.saveSToolStripMenuItem.Text = "Save(&S)";
            this.saveSToolStripMenuItem.Click += new System.EventHandler(this.saveSToolStripMenuItem_Click);
            // 
            // saveAsAToolStripMenuItem
            // 
            this.saveAsAToolStripMenuItem.Name = "saveAsAToolStripMenuItem";
            this.saveAsAToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.saveAsAToolStripMenuItem.Text = "Save as(&A)";
            this.saveAsAToolStripMenuItem.Click += new System.EventHandler(this.saveAsAToolStripMenuItem_Click);
            // 
            // printPToolStripMenuItem
            // 
            this.printPToolStripMenuItem.Name = "printPToolStripMenuItem";
            this.printPToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.printPToolStripMenuItem.Text = "Print(&P)";
            this.printPToolStripMenuItem.Click += new System.EventHandler(this.printPToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(125, 6);
            // 
            // exitXToolStripMenuItem
            // 
            this.exitXToolStripMenuItem.Name = "exitXToolStripMenuItem";
            this.exitXToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.exitXToolStripMenuItem.Text = "Exit(&X)";
            this.exitXToolStripMenuItem.Click += new System.EventHandler(this.exitXToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelPlotCounterTitle,
            this.toolStripStatusLabelPlotCounterValue});
            this.statusStrip1.Location = new System.Drawing.Point(320, 707);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(688, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelPlotCounterTitle
            // 
            this.toolStripStatusLabelPlotCounterTitle.Name = "toolStripStatusLabelPlotCounterTitle";
            this.toolStripStatusLabelPlotCounterTitle.Size = new System.Drawing.Size(68, 17);
            this.toolStripStatusLabelPlotCounterTitle.Text = "Plot count :";
            // 
            // toolStripStatusLabelPlotCounterValue
            // 
            this.toolStripStatusLabelPlotCounterValue.Name = "toolStripStatusLabelPlotCounterValue";
            this.toolStripStatusLabelPlotCounterValue.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLabelPlotCounterValue.Text = "0";
            // 
            // textBoxReferenceLineSetting
            // 
            this.textBoxReferenceLineSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxReferenceLineSetting.Location = new System.Drawing.Point(6, 22);
            this.textBoxReferenceLineSetting.Multiline = true;
            this.textBoxReferenceLineSetting.Name = "textBoxReferenceLineSetting";
            this.textBoxReferenceLineSetting.ReadOnly = true;
            this.textBoxReferenceLineSetting.Size = new System.Drawing.Size(283, 87);
            this.textBoxReferenceLineSetting.TabIndex = 3;
            // 
            // FormReferenceLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormReferenceLine";
            this.Text = "Reference line";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormReferenceLine_FormClosing_1);
            this.panel1.ResumeLayout(false);
            this.groupBoxSetting.ResumeLayout(false);
            this.groupBoxSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridViewData;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsAToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelPlotCounterTitle;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelPlotCounterValue;
        private System.Windows.Forms.GroupBox groupBoxSetting;
        private System.Windows.Forms.ToolStripMenuItem printPToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLow;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHigh;
        private System.Windows.Forms.TextBox textBoxReferenceLineSetting;
    }
}
