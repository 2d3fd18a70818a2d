using System.ComponentModel;
using System.Windows.Forms;

namespace N01Report
{
    partial class FormGeneralData
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl11;
        private System.Windows.Forms.TabPage tabPageGA;
        private System.Windows.Forms.DataGridView dataGridViewGA;
        private System.Windows.Forms.TabPage tabPageGB;
        private DataGridView dataGridViewGB1;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonSave;
        private TabPage tabPageGC;
        private GroupBox groupBoxGA;
        private GroupBox groupBoxGC1;
        private GroupBox groupBoxGB1;
        private DataGridView dataGridViewGC1;
        private GroupBox groupBoxGB2;
        private DataGridView dataGridViewGB2;
        private GroupBox groupBoxGC2;
        private DataGridView dataGridViewGC2;
        private Button buttonSaveAs;
        private Button buttonLoadAs;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileFToolStripMenuItem;
        private ToolStripMenuItem loadLToolStripMenuItem;
        private ToolStripMenuItem saveSToolStripMenuItem;
        private ToolStripMenuItem saveAsAToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem closeCToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem resetToolStripMenuItem;
        private Timer timer1;
        private TabPage tabPageBasic;
        private GroupBox groupBox1;
        private DataGridView dataGridView11;
        private TabPage tabPageGD;
        private TabPage tabPageGE;
        private GroupBox groupBoxGD;
        private DataGridView dataGridViewGD;
        private GroupBox groupBoxGE;
        private DataGridView dataGridViewGE;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGeneralData));
            this.tabControl11 = new System.Windows.Forms.TabControl();
            this.tabPageBasic = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView11 = new System.Windows.Forms.DataGridView();
            this.tabPageGA = new System.Windows.Forms.TabPage();
            this.groupBoxGA = new System.Windows.Forms.GroupBox();
            this.dataGridViewGA = new System.Windows.Forms.DataGridView();
            this.tabPageGB = new System.Windows.Forms.TabPage();
            this.groupBoxGB2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewGB2 = new System.Windows.Forms.DataGridView();
            this.groupBoxGB1 = new System.Windows.Forms.GroupBox();
            this.dataGridViewGB1 = new System.Windows.Forms.DataGridView();
            this.tabPageGC = new System.Windows.Forms.TabPage();
            this.groupBoxGC2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewGC2 = new System.Windows.Forms.DataGridView();
            this.groupBoxGC1 = new System.Windows.Forms.GroupBox();
            this.dataGridViewGC1 = new System.Windows.Forms.DataGridView();
            this.tabPageGD = new System.Windows.Forms.TabPage();
            this.groupBoxGD = new System.Windows.Forms.GroupBox();
            this.dataGridViewGD = new System.Windows.Forms.DataGridView();
            this.tabPageGE = new System.Windows.Forms.TabPage();
            this.groupBoxGE = new System.Windows.Forms.GroupBox();
            this.dataGridViewGE = new System.Windows.Forms.DataGridView();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.buttonLoadAs = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.closeCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl11.SuspendLayout();
            this.tabPageBasic.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).BeginInit();
            this.tabPageGA.SuspendLayout();
            this.groupBoxGA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGA)).BeginInit();
            this.tabPageGB.SuspendLayout();
            this.groupBoxGB2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGB2)).BeginInit();
            this.groupBoxGB1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGB1)).BeginInit();
            this.tabPageGC.SuspendLayout();
            this.groupBoxGC2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGC2)).BeginInit();
            this.groupBoxGC1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGC1)).BeginInit();
            this.tabPageGD.SuspendLayout();
            this.groupBoxGD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGD)).BeginInit();
            this.tabPageGE.SuspendLayout();
            this.groupBoxGE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGE)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl11
            // 
            this.tabControl11.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl11.Controls.Add(this.tabPageBasic);
            this.tabControl11.Controls.Add(this.tabPageGA);
            this.tabControl11.Controls.Add(this.tabPageGB);
            this.tabControl11.Controls.Add(this.tabPageGC);
            this.tabControl11.Controls.Add(this.tabPageGD);
            this.tabControl11.Controls.Add(this.tabPageGE);
            this.tabControl11.Location = new System.Drawing.Point(12, 28);
            this.tabControl11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl11.Name = "tabControl11";
            this.tabControl11.Padding = new System.Drawing.Point(3, 3);
            this.tabControl11.SelectedIndex = 0;
            this.tabControl11.Size = new System.Drawing.Size(984, 674);
            this.tabControl11.TabIndex = 30;
            // 
            // tabPageBasic
            // 
            this.tabPageBasic.Controls.Add(this.groupBox1);
            this.tabPageBasic.Location = new System.Drawing.Point(4, 24);
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.Size = new System.Drawing.Size(976, 646);
            this.tabPageBasic.TabIndex = 6;
            this.tabPageBasic.Text = "tabPageBasic";
            this.tabPageBasic.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView11);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 200);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1:Channel text";
            // 
            // dataGridView11
            // 
            this.dataGridView11.AllowUserToAddRows = false;
            this.dataGridView11.AllowUserToDeleteRows = false;
            this.dataGridView11.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView11.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView11.Location = new System.Drawing.Point(6, 22);
            this.dataGridView11.Name = "dataGridView11";
            this.dataGridView11.RowHeadersVisible = false;
            this.dataGridView11.RowTemplate.Height = 21;
            this.dataGridView11.Size = new System.Drawing.Size(388, 172);
            this.dataGridView11.TabIndex = 51;
            // 
            // tabPageGA
            // 
            this.tabPageGA.Controls.Add(this.groupBoxGA);
            this.tabPageGA.Location = new System.Drawing.Point(4, 24);
            this.tabPageGA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageGA.Name = "tabPageGA";
            this.tabPageGA.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageGA.Size = new System.Drawing.Size(976, 646);
            this.tabPageGA.TabIndex = 0;
            this.tabPageGA.Text = "tabPageGA";
            this.tabPageGA.UseVisualStyleBackColor = true;
            // 
            // groupBoxGA
            // 
            this.groupBoxGA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGA.Controls.Add(this.dataGridViewGA);
            this.groupBoxGA.Location = new System.Drawing.Point(3, 3);
            this.groupBoxGA.Name = "groupBoxGA";
            this.groupBoxGA.Size = new System.Drawing.Size(970, 640);
            this.groupBoxGA.TabIndex = 32;
            this.groupBoxGA.TabStop = false;
            this.groupBoxGA.Text = "GA";
            // 
            // dataGridViewGA
            // 
            this.dataGridViewGA.AllowUserToAddRows = false;
            this.dataGridViewGA.AllowUserToDeleteRows = false;
            this.dataGridViewGA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewGA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGA.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewGA.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewGA.Name = "dataGridViewGA";
            this.dataGridViewGA.RowHeadersVisible = false;
            this.dataGridViewGA.RowTemplate.Height = 21;
            this.dataGridViewGA.Size = new System.Drawing.Size(958, 608);
            this.dataGridViewGA.TabIndex = 31;
            this.dataGridViewGA.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGA_CellEndEdit);
            // 
            // tabPageGB
            // 
            this.tabPageGB.Controls.Add(this.groupBoxGB2);
            this.tabPageGB.Controls.Add(this.groupBoxGB1);
            this.tabPageGB.Location = new System.Drawing.Point(4, 24);
            this.tabPageGB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageGB.Name = "tabPageGB";
            this.tabPageGB.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageGB.Size = new System.Drawing.Size(976, 646);
            this.tabPageGB.TabIndex = 1;
            this.tabPageGB.Text = "tabPageGB";
            this.tabPageGB.UseVisualStyleBackColor = true;
            // 
            // groupBoxGB2
            // 
            this.groupBoxGB2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGB2.Controls.Add(this.dataGridViewGB2);
            this.groupBoxGB2.Location = new System.Drawing.Point(6, 362);
            this.groupBoxGB2.Name = "groupBoxGB2";
            this.groupBoxGB2.Size = new System.Drawing.Size(964, 268);
            this.groupBoxGB2.TabIndex = 34;
            this.groupBoxGB2.TabStop = false;
            this.groupBoxGB2.Text = "GB2";
            // 
            // dataGridViewGB2
            // 
            this.dataGridViewGB2.AllowUserToAddRows = false;
            this.dataGridViewGB2.AllowUserToDeleteRows = false;
            this.dataGridViewGB2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewGB2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGB2.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewGB2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewGB2.Name = "dataGridViewGB2";
            this.dataGridViewGB2.RowHeadersVisible = false;
            this.dataGridViewGB2.RowTemplate.Height = 21;
            this.dataGridViewGB2.Size = new System.Drawing.Size(952, 236);
            this.dataGridViewGB2.TabIndex = 32;
            this.dataGridViewGB2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGB2_CellEndEdit);
            // 
            // groupBoxGB1
            // 
            this.groupBoxGB1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGB1.Controls.Add(this.dataGridViewGB1);
            this.groupBoxGB1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxGB1.Name = "groupBoxGB1";
            this.groupBoxGB1.Size = new System.Drawing.Size(967, 353);
            this.groupBoxGB1.TabIndex = 33;
            this.groupBoxGB1.TabStop = false;
            this.groupBoxGB1.Text = "GB1";
            // 
            // dataGridViewGB1
            // 
            this.dataGridViewGB1.AllowUserToAddRows = false;
            this.dataGridViewGB1.AllowUserToDeleteRows = false;
            this.dataGridViewGB1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewGB1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGB1.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewGB1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewGB1.Name = "dataGridViewGB1";
            this.dataGridViewGB1.RowHeadersVisible = false;
            this.dataGridViewGB1.RowTemplate.Height = 21;
            this.dataGridViewGB1.Size = new System.Drawing.Size(955, 321);
            this.dataGridViewGB1.TabIndex = 32;
            this.dataGridViewGB1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGB1_CellEndEdit);
            // 
            // tabPageGC
            // 
            this.tabPageGC.Controls.Add(this.groupBoxGC2);
            this.tabPageGC.Controls.Add(this.groupBoxGC1);
            this.tabPageGC.Location = new System.Drawing.Point(4, 24);
            this.tabPageGC.Name = "tabPageGC";
            this.tabPageGC.Size = new System.Drawing.Size(976, 646);
            this.tabPageGC.TabIndex = 2;
            this.tabPageGC.Text = "tabPageGC";
            this.tabPageGC.UseVisualStyleBackColor = true;
            // 
            // groupBoxGC2
            // 
            this.groupBoxGC2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGC2.Controls.Add(this.dataGridViewGC2);
            this.groupBoxGC2.Location = new System.Drawing.Point(3, 109);
            this.groupBoxGC2.Name = "groupBoxGC2";
            this.groupBoxGC2.Size = new System.Drawing.Size(970, 521);
            this.groupBoxGC2.TabIndex = 1;
            this.groupBoxGC2.TabStop = false;
            this.groupBoxGC2.Text = "GC2";
            // 
            // dataGridViewGC2
            // 
            this.dataGridViewGC2.AllowUserToAddRows = false;
            this.dataGridViewGC2.AllowUserToDeleteRows = false;
            this.dataGridViewGC2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewGC2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGC2.Location = new System.Drawing.Point(6, 22);
            this.dataGridViewGC2.Name = "dataGridViewGC2";
            this.dataGridViewGC2.RowHeadersVisible = false;
            this.dataGridViewGC2.RowTemplate.Height = 21;
            this.dataGridViewGC2.Size = new System.Drawing.Size(958, 493);
            this.dataGridViewGC2.TabIndex = 0;
            this.dataGridViewGC2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGC2_CellEndEdit);
            // 
            // groupBoxGC1
            // 
            this.groupBoxGC1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGC1.Controls.Add(this.dataGridViewGC1);
            this.groupBoxGC1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxGC1.Name = "groupBoxGC1";
            this.groupBoxGC1.Size = new System.Drawing.Size(970, 100);
            this.groupBoxGC1.TabIndex = 0;
            this.groupBoxGC1.TabStop = false;
            this.groupBoxGC1.Text = "GC1";
            // 
            // dataGridViewGC1
            // 
            this.dataGridViewGC1.AllowUserToAddRows = false;
            this.dataGridViewGC1.AllowUserToDeleteRows = false;
            this.dataGridViewGC1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewGC1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGC1.Location = new System.Drawing.Point(6, 22);
            this.dataGridViewGC1.Name = "dataGridViewGC1";
            this.dataGridViewGC1.RowHeadersVisible = false;
            this.dataGridViewGC1.RowTemplate.Height = 21;
            this.dataGridViewGC1.Size = new System.Drawing.Size(958, 72);
            this.dataGridViewGC1.TabIndex = 0;
            this.dataGridViewGC1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGC1_CellEndEdit);
            // 
            // tabPageGD
            // 
            this.tabPageGD.Controls.Add(this.groupBoxGD);
            this.tabPageGD.Location = new System.Drawing.Point(4, 24);
            this.tabPageGD.Name = "tabPageGD";
            this.tabPageGD.Size = new System.Drawing.Size(976, 646);
            this.tabPageGD.TabIndex = 7;
            this.tabPageGD.Text = "tabPageGD";
            this.tabPageGD.UseVisualStyleBackColor = true;
            // 
            // groupBoxGD
            // 
            this.groupBoxGD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGD.Controls.Add(this.dataGridViewGD);
            this.groupBoxGD.Location = new System.Drawing.Point(3, 3);
            this.groupBoxGD.Name = "groupBoxGD";
            this.groupBoxGD.Size = new System.Drawing.Size(970, 648);
            this.groupBoxGD.TabIndex = 36;
            this.groupBoxGD.TabStop = false;
            this.groupBoxGD.Text = "GD";
            // 
            // dataGridViewGD
            // 
            this.dataGridViewGD.AllowUserToAddRows = false;
            this.dataGridViewGD.AllowUserToDeleteRows = false;
            this.dataGridViewGD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewGD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGD.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewGD.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewGD.Name = "dataGridViewGD";
            this.dataGridViewGD.RowHeadersVisible = false;
            this.dataGridViewGD.RowTemplate.Height = 21;
            this.dataGridViewGD.Size = new System.Drawing.Size(958, 607);
            this.dataGridViewGD.TabIndex = 34;
            this.dataGridViewGD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // tabPageGE
            // 
            this.tabPageGE.Controls.Add(this.groupBoxGE);
            this.tabPageGE.Location = new System.Drawing.Point(4, 24);
            this.tabPageGE.Name = "tabPageGE";
            this.tabPageGE.Size = new System.Drawing.Size(976, 646);
            this.tabPageGE.TabIndex = 8;
            this.tabPageGE.Text = "tabPageGE";
            this.tabPageGE.UseVisualStyleBackColor = true;
            // 
            // groupBoxGE
            // 
            this.groupBoxGE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGE.Controls.Add(this.dataGridViewGE);
            this.groupBoxGE.Location = new System.Drawing.Point(3, 3);
            this.groupBoxGE.Name = "groupBoxGE";
            this.groupBoxGE.Size = new System.Drawing.Size(970, 640);
            this.groupBoxGE.TabIndex = 37;
            this.groupBoxGE.TabStop = false;
            this.groupBoxGE.Text = "GE";
            // 
            // dataGridViewGE
            // 
            this.dataGridViewGE.AllowUserToAddRows = false;
            this.dataGridViewGE.AllowUserToDeleteRows = false;
            this.dataGridViewGE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewGE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGE.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewGE.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewGE.Name = "dataGridViewGE";
            this.dataGridViewGE.RowHeadersVisible = false;
            this.dataGridViewGE.RowTemplate.Height = 21;
            this.dataGridViewGE.Size = new System.Drawing.Size(958, 608);
            this.dataGridViewGE.TabIndex = 34;
            this.dataGridViewGE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(876, 711);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 23);
            this.buttonClose.TabIndex = 9;
            this.buttonClose.Text = "Close(&C)";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.closeCToolStripMenuItem_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(750, 711);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(120, 23);
            this.buttonSave.TabIndex = 8;
            this.buttonSave.Text = "Save(&S)";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.saveSToolStripMenuItem_Click);
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveAs.Location = new System.Drawing.Point(624, 711);
            this.buttonSaveAs.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(120, 23);
            this.buttonSaveAs.TabIndex = 31;
            this.buttonSaveAs.Text = "SaveAs(&A)";
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            this.buttonSaveAs.Click += new System.EventHandler(this.saveAsAToolStripMenuItem_Click);
            // 
            // buttonLoadAs
            // 
            this.buttonLoadAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadAs.Location = new System.Drawing.Point(498, 711);
            this.buttonLoadAs.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonLoadAs.Name = "buttonLoadAs";
            this.buttonLoadAs.Size = new System.Drawing.Size(120, 23);
            this.buttonLoadAs.TabIndex = 32;
            this.buttonLoadAs.Text = "Load(&L)";
            this.buttonLoadAs.UseVisualStyleBackColor = true;
            this.buttonLoadAs.Click += new System.EventHandler(this.loadLToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip1.TabIndex = 42;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadLToolStripMenuItem,
            this.saveAsAToolStripMenuItem,
            this.saveSToolStripMenuItem,
            this.toolStripSeparator1,
            this.resetToolStripMenuItem,
            this.toolStripSeparator2,
            this.closeCToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            this.fileFToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.fileFToolStripMenuItem.Text = "File(&F)";
            // 
            // loadLToolStripMenuItem
            // 
            this.loadLToolStripMenuItem.Name = "loadLToolStripMenuItem";
            this.loadLToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.loadLToolStripMenuItem.Text = "Load(&L)";
            this.loadLToolStripMenuItem.Click += new System.EventHandler(this.loadLToolStripMenuItem_Click);
            // 
            // saveAsAToolStripMenuItem
            // 
            this.saveAsAToolStripMenuItem.Name = "saveAsAToolStripMenuItem";
            this.saveAsAToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.saveAsAToolStripMenuItem.Text = "SaveAs(&A)";
            this.saveAsAToolStripMenuItem.Click += new System.EventHandler(this.saveAsAToolStripMenuItem_Click);
            // 
            // saveSToolStripMenuItem
            // 
            this.saveSToolStripMenuItem.Name = "saveSToolStripMenuItem";
            this.saveSToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.saveSToolStripMenuItem.Text = "Save(&S)";
            this.saveSToolStripMenuItem.Click += new System.EventHandler(this.saveSToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(124, 6);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.resetToolStripMenuItem.Text = "Reset";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(124, 6);
            // 
            // closeCToolStripMenuItem
            // 
            this.closeCToolStripMenuItem.Name = "closeCToolStripMenuItem";
            this.closeCToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.closeCToolStripMenuItem.Text = "Close(&C)";
            this.closeCToolStripMenuItem.Click += new System.EventHandler(this.closeCToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 739);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip1.TabIndex = 43;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormGeneralData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 761);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.buttonLoadAs);
            this.Controls.Add(this.buttonSaveAs);
            this.Controls.Add(this.tabControl11);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormGeneralData";
            this.Text = "General data";
            this.Shown += new System.EventHandler(this.FormGeneralData_Shown);
            this.tabControl11.ResumeLayout(false);
            this.tabPageBasic.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).EndInit();
            this.tabPageGA.ResumeLayout(false);
            this.groupBoxGA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGA)).EndInit();
            this.tabPageGB.ResumeLayout(false);
            this.groupBoxGB2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGB2)).EndInit();
            this.groupBoxGB1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGB1)).EndInit();
            this.tabPageGC.ResumeLayout(false);
            this.groupBoxGC2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGC2)).EndInit();
            this.groupBoxGC1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGC1)).EndInit();
            this.tabPageGD.ResumeLayout(false);
            this.groupBoxGD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGD)).EndInit();
            this.tabPageGE.ResumeLayout(false);
            this.groupBoxGE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGE)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
