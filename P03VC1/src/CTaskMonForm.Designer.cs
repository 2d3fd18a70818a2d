namespace P03VC1
{
    partial class CTaskMonForm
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
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnSlot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTaskId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLoop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCycle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelState = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSlot,
            this.ColumnTaskId,
            this.ColumnLevel,
            this.ColumnOrder,
            this.ColumnLoop,
            this.ColumnRW,
            this.ColumnItem,
            this.ColumnCh,
            this.ColumnCycle,
            this.ColumnData,
            this.ColumnCom,
            this.ColumnResult});
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(660, 300);
            this.dataGridView1.TabIndex = 0;
            // 
            // ColumnSlot
            // 
            this.ColumnSlot.HeaderText = "Slot";
            this.ColumnSlot.Name = "ColumnSlot";
            this.ColumnSlot.ReadOnly = true;
            this.ColumnSlot.Width = 40;
            // 
            // ColumnTaskId
            // 
            this.ColumnTaskId.HeaderText = "TaskId";
            this.ColumnTaskId.Name = "ColumnTaskId";
            this.ColumnTaskId.ReadOnly = true;
            this.ColumnTaskId.Width = 50;
            // 
            // ColumnLevel
            // 
            this.ColumnLevel.HeaderText = "Level";
            this.ColumnLevel.Name = "ColumnLevel";
            this.ColumnLevel.ReadOnly = true;
            this.ColumnLevel.Width = 45;
            // 
            // ColumnOrder
            // 
            this.ColumnOrder.HeaderText = "Order";
            this.ColumnOrder.Name = "ColumnOrder";
            this.ColumnOrder.ReadOnly = true;
            this.ColumnOrder.Width = 45;
            // 
            // ColumnLoop
            // 
            this.ColumnLoop.HeaderText = "Loop";
            this.ColumnLoop.Name = "ColumnLoop";
            this.ColumnLoop.ReadOnly = true;
            this.ColumnLoop.Width = 45;
            // 
            // ColumnRW
            // 
            this.ColumnRW.HeaderText = "R/W";
            this.ColumnRW.Name = "ColumnRW";
            this.ColumnRW.ReadOnly = true;
            this.ColumnRW.Width = 35;
            // 
            // ColumnItem
            // 
            this.ColumnItem.HeaderText = "Item";
            this.ColumnItem.Name = "ColumnItem";
            this.ColumnItem.ReadOnly = true;
            this.ColumnItem.Width = 60;
            // 
            // ColumnCh
            // 
            this.ColumnCh.HeaderText = "Ch";
            this.ColumnCh.Name = "ColumnCh";
            this.ColumnCh.ReadOnly = true;
            this.ColumnCh.Width = 50;
            // 
            // ColumnCycle
            // 
            this.ColumnCycle.HeaderText = "Cycle";
            this.ColumnCycle.Name = "ColumnCycle";
            this.ColumnCycle.ReadOnly = true;
            this.ColumnCycle.Width = 50;
            // 
            // ColumnData
            // 
            this.ColumnData.HeaderText = "Data";
            this.ColumnData.Name = "ColumnData";
            this.ColumnData.ReadOnly = true;
            this.ColumnData.Width = 60;
            // 
            // ColumnCom
            // 
            this.ColumnCom.HeaderText = "Com";
            this.ColumnCom.Name = "ColumnCom";
            this.ColumnCom.ReadOnly = true;
            this.ColumnCom.Width = 50;
            // 
            // ColumnResult
            // 
            this.ColumnResult.HeaderText = "Result";
            this.ColumnResult.Name = "ColumnResult";
            this.ColumnResult.ReadOnly = true;
            this.ColumnResult.Width = 50;
            // 
            // labelState
            // 
            this.labelState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelState.Location = new System.Drawing.Point(12, 320);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(660, 20);
            this.labelState.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CTaskMonForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 349);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.dataGridView1);
            this.Name = "CTaskMonForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Communication task monitor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CTaskMonForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSlot;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTaskId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLoop;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRW;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCycle;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCom;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnResult;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.Timer timer1;
    }
}
