namespace N01Report
{
    partial class FormReflowItem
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
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReflowItem));
            this.tabControl11 = new System.Windows.Forms.TabControl();
            this.tabPageBasic = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tabControl31 = new System.Windows.Forms.TabControl();
            this.tabPage311 = new System.Windows.Forms.TabPage();
            this.dataGridView311 = new System.Windows.Forms.DataGridView();
            this.tabPage312 = new System.Windows.Forms.TabPage();
            this.dataGridView312 = new System.Windows.Forms.DataGridView();
            this.tabPage313 = new System.Windows.Forms.TabPage();
            this.dataGridView313 = new System.Windows.Forms.DataGridView();
            this.tabPage314 = new System.Windows.Forms.TabPage();
            this.dataGridView314 = new System.Windows.Forms.DataGridView();
            this.tabPage315 = new System.Windows.Forms.TabPage();
            this.dataGridView315 = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dataGridView21 = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.button11 = new System.Windows.Forms.Button();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.tabPageRA = new System.Windows.Forms.TabPage();
            this.groupBoxRA = new System.Windows.Forms.GroupBox();
            this.dataGridViewRA = new System.Windows.Forms.DataGridView();
            this.tabPageRB = new System.Windows.Forms.TabPage();
            this.groupBoxRB1 = new System.Windows.Forms.GroupBox();
            this.dataGridViewRB1 = new System.Windows.Forms.DataGridView();
            this.groupBoxRB2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewRB2 = new System.Windows.Forms.DataGridView();
            this.tabPageRC = new System.Windows.Forms.TabPage();
            this.groupBoxRC2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewRC2 = new System.Windows.Forms.DataGridView();
            this.groupBoxRC1 = new System.Windows.Forms.GroupBox();
            this.dataGridViewRC1 = new System.Windows.Forms.DataGridView();
            this.tabPageRD = new System.Windows.Forms.TabPage();
            this.groupBoxRD = new System.Windows.Forms.GroupBox();
            this.dataGridViewRD = new System.Windows.Forms.DataGridView();
            this.tabPageRE = new System.Windows.Forms.TabPage();
            this.groupBoxRE3 = new System.Windows.Forms.GroupBox();
            this.dataGridViewRE3 = new System.Windows.Forms.DataGridView();
            this.groupBoxRE1 = new System.Windows.Forms.GroupBox();
            this.dataGridViewRE1 = new System.Windows.Forms.DataGridView();
            this.groupBoxRE2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewRE2 = new System.Windows.Forms.DataGridView();
            this.tabPageRF = new System.Windows.Forms.TabPage();
            this.groupBoxRF2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewRF2 = new System.Windows.Forms.DataGridView();
            this.groupBoxRF1 = new System.Windows.Forms.GroupBox();
            this.dataGridViewRF1 = new System.Windows.Forms.DataGridView();
            this.tabPageRG = new System.Windows.Forms.TabPage();
            this.groupBoxRG2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewRG2 = new System.Windows.Forms.DataGridView();
            this.groupBoxRG1 = new System.Windows.Forms.GroupBox();
            this.dataGridViewRG1 = new System.Windows.Forms.DataGridView();
            this.tabPageRH = new System.Windows.Forms.TabPage();
            this.groupBoxRH = new System.Windows.Forms.GroupBox();
            this.dataGridViewRH = new System.Windows.Forms.DataGridView();
            this.tabPageRI = new System.Windows.Forms.TabPage();
            this.groupBoxRI = new System.Windows.Forms.GroupBox();
            this.dataGridViewRI = new System.Windows.Forms.DataGridView();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonLoadAs = new System.Windows.Forms.Button();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.closeCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl11.SuspendLayout();
            this.tabPageBasic.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl31.SuspendLayout();
            this.tabPage311.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView311)).BeginInit();
            this.tabPage312.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView312)).BeginInit();
            this.tabPage313.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView313)).BeginInit();
            this.tabPage314.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView314)).BeginInit();
            this.tabPage315.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView315)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView21)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPageRA.SuspendLayout();
            this.groupBoxRA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRA)).BeginInit();
            this.tabPageRB.SuspendLayout();
            this.groupBoxRB1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRB1)).BeginInit();
            this.groupBoxRB2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRB2)).BeginInit();
            this.tabPageRC.SuspendLayout();
            this.groupBoxRC2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRC2)).BeginInit();
            this.groupBoxRC1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRC1)).BeginInit();
            this.tabPageRD.SuspendLayout();
            this.groupBoxRD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRD)).BeginInit();
            this.tabPageRE.SuspendLayout();
            this.groupBoxRE3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRE3)).BeginInit();
            this.groupBoxRE1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRE1)).BeginInit();
            this.groupBoxRE2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRE2)).BeginInit();
            this.tabPageRF.SuspendLayout();
            this.groupBoxRF2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRF2)).BeginInit();
            this.groupBoxRF1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRF1)).BeginInit();
            this.tabPageRG.SuspendLayout();
            this.groupBoxRG2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRG2)).BeginInit();
            this.groupBoxRG1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRG1)).BeginInit();
            this.tabPageRH.SuspendLayout();
            this.groupBoxRH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRH)).BeginInit();
            this.tabPageRI.SuspendLayout();
            this.groupBoxRI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRI)).BeginInit();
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
            this.tabControl11.Controls.Add(this.tabPageRA);
            this.tabControl11.Controls.Add(this.tabPageRB);
            this.tabControl11.Controls.Add(this.tabPageRC);
            this.tabControl11.Controls.Add(this.tabPageRD);
            this.tabControl11.Controls.Add(this.tabPageRE);
            this.tabControl11.Controls.Add(this.tabPageRF);
            this.tabControl11.Controls.Add(this.tabPageRG);
            this.tabControl11.Controls.Add(this.tabPageRH);
            this.tabControl11.Controls.Add(this.tabPageRI);
            this.tabControl11.Location = new System.Drawing.Point(12, 28);
            this.tabControl11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl11.Name = "tabControl11";
            this.tabControl11.SelectedIndex = 0;
            this.tabControl11.Size = new System.Drawing.Size(984, 834);
            this.tabControl11.TabIndex = 30;
            // 
            // tabPageBasic
            // 
            this.tabPageBasic.Controls.Add(this.groupBox3);
            this.tabPageBasic.Controls.Add(this.groupBox2);
            this.tabPageBasic.Controls.Add(this.groupBox1);
            this.tabPageBasic.Location = new System.Drawing.Point(4, 24);
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.Size = new System.Drawing.Size(976, 806);
            this.tabPageBasic.TabIndex = 6;
            this.tabPageBasic.Text = "tabPageBasic";
            this.tabPageBasic.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tabControl31);
            this.groupBox3.Location = new System.Drawing.Point(329, 220);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(320, 400);
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "3:Table title";
            // 
            // tabControl31
            // 
            this.tabControl31.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl31.Controls.Add(this.tabPage311);
            this.tabControl31.Controls.Add(this.tabPage312);
            this.tabControl31.Controls.Add(this.tabPage313);
            this.tabControl31.Controls.Add(this.tabPage314);
            this.tabControl31.Controls.Add(this.tabPage315);
            this.tabControl31.Location = new System.Drawing.Point(6, 22);
            this.tabControl31.Name = "tabControl31";
            this.tabControl31.SelectedIndex = 0;
            this.tabControl31.Size = new System.Drawing.Size(308, 372);
            this.tabControl31.TabIndex = 22;
            // 
            // tabPage311
            // 
            this.tabPage311.Controls.Add(this.dataGridView311);
            this.tabPage311.Location = new System.Drawing.Point(4, 24);
            this.tabPage311.Name = "tabPage311";
            this.tabPage311.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage311.Size = new System.Drawing.Size(300, 344);
            this.tabPage311.TabIndex = 0;
            this.tabPage311.Text = "Page1";
            this.tabPage311.UseVisualStyleBackColor = true;
            // 
            // dataGridView311
            // 
            this.dataGridView311.AllowUserToAddRows = false;
            this.dataGridView311.AllowUserToDeleteRows = false;
            this.dataGridView311.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView311.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView311.Location = new System.Drawing.Point(3, 3);
            this.dataGridView311.Name = "dataGridView311";
            this.dataGridView311.RowHeadersVisible = false;
            this.dataGridView311.RowTemplate.Height = 21;
            this.dataGridView311.Size = new System.Drawing.Size(294, 368);
            this.dataGridView311.TabIndex = 31;
            // 
            // tabPage312
            // 
            this.tabPage312.Controls.Add(this.dataGridView312);
            this.tabPage312.Location = new System.Drawing.Point(4, 24);
            this.tabPage312.Name = "tabPage312";
            this.tabPage312.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage312.Size = new System.Drawing.Size(300, 344);
            this.tabPage312.TabIndex = 1;
            this.tabPage312.Text = "Page2";
            this.tabPage312.UseVisualStyleBackColor = true;
            // 
            // dataGridView312
            // 
            this.dataGridView312.AllowUserToAddRows = false;
            this.dataGridView312.AllowUserToDeleteRows = false;
            this.dataGridView312.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView312.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView312.Location = new System.Drawing.Point(3, 3);
            this.dataGridView312.Name = "dataGridView312";
            this.dataGridView312.RowHeadersVisible = false;
            this.dataGridView312.RowTemplate.Height = 21;
            this.dataGridView312.Size = new System.Drawing.Size(294, 368);
            this.dataGridView312.TabIndex = 32;
            // 
            // tabPage313
            // 
            this.tabPage313.Controls.Add(this.dataGridView313);
            this.tabPage313.Location = new System.Drawing.Point(4, 24);
            this.tabPage313.Name = "tabPage313";
            this.tabPage313.Size = new System.Drawing.Size(300, 344);
            this.tabPage313.TabIndex = 2;
            this.tabPage313.Text = "Page3";
            this.tabPage313.UseVisualStyleBackColor = true;
            // 
            // dataGridView313
            // 
            this.dataGridView313.AllowUserToAddRows = false;
            this.dataGridView313.AllowUserToDeleteRows = false;
            this.dataGridView313.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView313.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView313.Location = new System.Drawing.Point(3, 3);
            this.dataGridView313.Name = "dataGridView313";
            this.dataGridView313.RowHeadersVisible = false;
            this.dataGridView313.RowTemplate.Height = 21;
            this.dataGridView313.Size = new System.Drawing.Size(294, 368);
            this.dataGridView313.TabIndex = 33;
            // 
            // tabPage314
            // 
            this.tabPage314.Controls.Add(this.dataGridView314);
            this.tabPage314.Location = new System.Drawing.Point(4, 24);
            this.tabPage314.Name = "tabPage314";
            this.tabPage314.Size = new System.Drawing.Size(300, 344);
            this.tabPage314.TabIndex = 3;
            this.tabPage314.Text = "Page4";
            this.tabPage314.UseVisualStyleBackColor = true;
            // 
            // dataGridView314
            // 
            this.dataGridView314.AllowUserToAddRows = false;
            this.dataGridView314.AllowUserToDeleteRows = false;
            this.dataGridView314.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView314.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView314.Location = new System.Drawing.Point(3, 3);
            this.dataGridView314.Name = "dataGridView314";
            this.dataGridView314.RowHeadersVisible = false;
            this.dataGridView314.RowTemplate.Height = 21;
            this.dataGridView314.Size = new System.Drawing.Size(294, 368);
            this.dataGridView314.TabIndex = 34;
            // 
            // tabPage315
            // 
            this.tabPage315.Controls.Add(this.dataGridView315);
            this.tabPage315.Location = new System.Drawing.Point(4, 24);
            this.tabPage315.Name = "tabPage315";
            this.tabPage315.Size = new System.Drawing.Size(300, 344);
            this.tabPage315.TabIndex = 4;
            this.tabPage315.Text = "Page5";
            this.tabPage315.UseVisualStyleBackColor = true;
            // 
            // dataGridView315
            // 
            this.dataGridView315.AllowUserToAddRows = false;
            this.dataGridView315.AllowUserToDeleteRows = false;
            this.dataGridView315.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView315.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView315.Location = new System.Drawing.Point(3, 3);
            this.dataGridView315.Name = "dataGridView315";
            this.dataGridView315.RowHeadersVisible = false;
            this.dataGridView315.RowTemplate.Height = 21;
            this.dataGridView315.Size = new System.Drawing.Size(294, 368);
            this.dataGridView315.TabIndex = 35;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dataGridView21);
            this.groupBox2.Location = new System.Drawing.Point(3, 220);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 205);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2:Page title";
            // 
            // dataGridView21
            // 
            this.dataGridView21.AllowUserToAddRows = false;
            this.dataGridView21.AllowUserToDeleteRows = false;
            this.dataGridView21.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView21.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView21.Location = new System.Drawing.Point(6, 22);
            this.dataGridView21.Name = "dataGridView21";
            this.dataGridView21.RowHeadersVisible = false;
            this.dataGridView21.RowTemplate.Height = 21;
            this.dataGridView21.Size = new System.Drawing.Size(308, 177);
            this.dataGridView21.TabIndex = 21;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.comboBox11);
            this.groupBox1.Controls.Add(this.textBox11);
            this.groupBox1.Controls.Add(this.checkBox11);
            this.groupBox1.Controls.Add(this.button11);
            this.groupBox1.Controls.Add(this.textBox12);
            this.groupBox1.Location = new System.Drawing.Point(3, 5);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox1.Size = new System.Drawing.Size(970, 207);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1:Report format";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 15);
            this.label11.TabIndex = 0;
            this.label11.Text = "Report format";
            // 
            // comboBox11
            // 
            this.comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Items.AddRange(new object[] {
            "Standard report",
            "Custom report"});
            this.comboBox11.Location = new System.Drawing.Point(6, 39);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(187, 23);
            this.comboBox11.TabIndex = 11;
            // 
            // textBox11
            // 
            this.textBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox11.Location = new System.Drawing.Point(199, 24);
            this.textBox11.Multiline = true;
            this.textBox11.Name = "textBox11";
            this.textBox11.ReadOnly = true;
            this.textBox11.Size = new System.Drawing.Size(765, 142);
            this.textBox11.TabIndex = 0;
            this.textBox11.TabStop = false;
            // 
            // checkBox11
            // 
            this.checkBox11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(6, 147);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(129, 19);
            this.checkBox11.TabIndex = 12;
            this.checkBox11.Text = "Enable format file";
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // button11
            // 
            this.button11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button11.Location = new System.Drawing.Point(6, 173);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(100, 23);
            this.button11.TabIndex = 13;
            this.button11.Text = "Select file";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // textBox12
            // 
            this.textBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox12.Location = new System.Drawing.Point(112, 174);
            this.textBox12.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox12.Name = "textBox12";
            this.textBox12.ReadOnly = true;
            this.textBox12.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox12.Size = new System.Drawing.Size(852, 23);
            this.textBox12.TabIndex = 0;
            this.textBox12.TabStop = false;
            // 
            // tabPageRA
            // 
            this.tabPageRA.Controls.Add(this.groupBoxRA);
            this.tabPageRA.Location = new System.Drawing.Point(4, 24);
            this.tabPageRA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRA.Name = "tabPageRA";
            this.tabPageRA.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRA.Size = new System.Drawing.Size(976, 806);
            this.tabPageRA.TabIndex = 0;
            this.tabPageRA.Text = "tabPageRA";
            this.tabPageRA.UseVisualStyleBackColor = true;
            // 
            // groupBoxRA
            // 
            this.groupBoxRA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRA.Controls.Add(this.dataGridViewRA);
            this.groupBoxRA.Location = new System.Drawing.Point(3, 3);
            this.groupBoxRA.Name = "groupBoxRA";
            this.groupBoxRA.Size = new System.Drawing.Size(970, 803);
            this.groupBoxRA.TabIndex = 32;
            this.groupBoxRA.TabStop = false;
            this.groupBoxRA.Text = "RA";
            // 
            // dataGridViewRA
            // 
            this.dataGridViewRA.AllowUserToAddRows = false;
            this.dataGridViewRA.AllowUserToDeleteRows = false;
            this.dataGridViewRA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRA.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewRA.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRA.Name = "dataGridViewRA";
            this.dataGridViewRA.RowHeadersVisible = false;
            this.dataGridViewRA.RowTemplate.Height = 21;
            this.dataGridViewRA.Size = new System.Drawing.Size(958, 770);
            this.dataGridViewRA.TabIndex = 31;
            this.dataGridViewRA.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // tabPageRB
            // 
            this.tabPageRB.Controls.Add(this.groupBoxRB1);
            this.tabPageRB.Controls.Add(this.groupBoxRB2);
            this.tabPageRB.Location = new System.Drawing.Point(4, 24);
            this.tabPageRB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRB.Name = "tabPageRB";
            this.tabPageRB.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRB.Size = new System.Drawing.Size(976, 806);
            this.tabPageRB.TabIndex = 1;
            this.tabPageRB.Text = "tabPageRB";
            this.tabPageRB.UseVisualStyleBackColor = true;
            // 
            // groupBoxRB1
            // 
            this.groupBoxRB1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRB1.Controls.Add(this.dataGridViewRB1);
            this.groupBoxRB1.Location = new System.Drawing.Point(0, 3);
            this.groupBoxRB1.Name = "groupBoxRB1";
            this.groupBoxRB1.Size = new System.Drawing.Size(970, 548);
            this.groupBoxRB1.TabIndex = 33;
            this.groupBoxRB1.TabStop = false;
            this.groupBoxRB1.Text = "RB1";
            // 
            // dataGridViewRB1
            // 
            this.dataGridViewRB1.AllowUserToAddRows = false;
            this.dataGridViewRB1.AllowUserToDeleteRows = false;
            this.dataGridViewRB1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRB1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRB1.Location = new System.Drawing.Point(7, 24);
            this.dataGridViewRB1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRB1.Name = "dataGridViewRB1";
            this.dataGridViewRB1.RowHeadersVisible = false;
            this.dataGridViewRB1.RowTemplate.Height = 21;
            this.dataGridViewRB1.Size = new System.Drawing.Size(957, 516);
            this.dataGridViewRB1.TabIndex = 32;
            this.dataGridViewRB1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRB1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // groupBoxRB2
            // 
            this.groupBoxRB2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRB2.Controls.Add(this.dataGridViewRB2);
            this.groupBoxRB2.Location = new System.Drawing.Point(0, 557);
            this.groupBoxRB2.Name = "groupBoxRB2";
            this.groupBoxRB2.Size = new System.Drawing.Size(970, 242);
            this.groupBoxRB2.TabIndex = 34;
            this.groupBoxRB2.TabStop = false;
            this.groupBoxRB2.Text = "RB2";
            // 
            // dataGridViewRB2
            // 
            this.dataGridViewRB2.AllowUserToAddRows = false;
            this.dataGridViewRB2.AllowUserToDeleteRows = false;
            this.dataGridViewRB2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRB2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRB2.Location = new System.Drawing.Point(7, 24);
            this.dataGridViewRB2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRB2.Name = "dataGridViewRB2";
            this.dataGridViewRB2.RowHeadersVisible = false;
            this.dataGridViewRB2.RowTemplate.Height = 21;
            this.dataGridViewRB2.Size = new System.Drawing.Size(957, 210);
            this.dataGridViewRB2.TabIndex = 32;
            this.dataGridViewRB2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRB2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // tabPageRC
            // 
            this.tabPageRC.Controls.Add(this.groupBoxRC2);
            this.tabPageRC.Controls.Add(this.groupBoxRC1);
            this.tabPageRC.Location = new System.Drawing.Point(4, 24);
            this.tabPageRC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRC.Name = "tabPageRC";
            this.tabPageRC.Size = new System.Drawing.Size(976, 806);
            this.tabPageRC.TabIndex = 2;
            this.tabPageRC.Text = "tabPageRC";
            this.tabPageRC.UseVisualStyleBackColor = true;
            // 
            // groupBoxRC2
            // 
            this.groupBoxRC2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRC2.Controls.Add(this.dataGridViewRC2);
            this.groupBoxRC2.Location = new System.Drawing.Point(3, 109);
            this.groupBoxRC2.Name = "groupBoxRC2";
            this.groupBoxRC2.Size = new System.Drawing.Size(970, 694);
            this.groupBoxRC2.TabIndex = 35;
            this.groupBoxRC2.TabStop = false;
            this.groupBoxRC2.Text = "RC2";
            // 
            // dataGridViewRC2
            // 
            this.dataGridViewRC2.AllowUserToAddRows = false;
            this.dataGridViewRC2.AllowUserToDeleteRows = false;
            this.dataGridViewRC2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRC2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRC2.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewRC2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRC2.Name = "dataGridViewRC2";
            this.dataGridViewRC2.RowHeadersVisible = false;
            this.dataGridViewRC2.RowTemplate.Height = 21;
            this.dataGridViewRC2.Size = new System.Drawing.Size(958, 662);
            this.dataGridViewRC2.TabIndex = 33;
            this.dataGridViewRC2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRC2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // groupBoxRC1
            // 
            this.groupBoxRC1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRC1.Controls.Add(this.dataGridViewRC1);
            this.groupBoxRC1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxRC1.Name = "groupBoxRC1";
            this.groupBoxRC1.Size = new System.Drawing.Size(970, 100);
            this.groupBoxRC1.TabIndex = 34;
            this.groupBoxRC1.TabStop = false;
            this.groupBoxRC1.Text = "RC1";
            // 
            // dataGridViewRC1
            // 
            this.dataGridViewRC1.AllowUserToAddRows = false;
            this.dataGridViewRC1.AllowUserToDeleteRows = false;
            this.dataGridViewRC1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRC1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRC1.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewRC1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRC1.Name = "dataGridViewRC1";
            this.dataGridViewRC1.RowHeadersVisible = false;
            this.dataGridViewRC1.RowTemplate.Height = 21;
            this.dataGridViewRC1.Size = new System.Drawing.Size(958, 68);
            this.dataGridViewRC1.TabIndex = 33;
            this.dataGridViewRC1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRC1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // tabPageRD
            // 
            this.tabPageRD.Controls.Add(this.groupBoxRD);
            this.tabPageRD.Location = new System.Drawing.Point(4, 24);
            this.tabPageRD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRD.Name = "tabPageRD";
            this.tabPageRD.Size = new System.Drawing.Size(976, 806);
            this.tabPageRD.TabIndex = 3;
            this.tabPageRD.Text = "tabPageRD";
            this.tabPageRD.UseVisualStyleBackColor = true;
            // 
            // groupBoxRD
            // 
            this.groupBoxRD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRD.Controls.Add(this.dataGridViewRD);
            this.groupBoxRD.Location = new System.Drawing.Point(3, 3);
            this.groupBoxRD.Name = "groupBoxRD";
            this.groupBoxRD.Size = new System.Drawing.Size(970, 800);
            this.groupBoxRD.TabIndex = 35;
            this.groupBoxRD.TabStop = false;
            this.groupBoxRD.Text = "RD";
            // 
            // dataGridViewRD
            // 
            this.dataGridViewRD.AllowUserToAddRows = false;
            this.dataGridViewRD.AllowUserToDeleteRows = false;
            this.dataGridViewRD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRD.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewRD.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRD.Name = "dataGridViewRD";
            this.dataGridViewRD.RowHeadersVisible = false;
            this.dataGridViewRD.RowTemplate.Height = 21;
            this.dataGridViewRD.Size = new System.Drawing.Size(958, 768);
            this.dataGridViewRD.TabIndex = 33;
            this.dataGridViewRD.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // tabPageRE
            // 
            this.tabPageRE.Controls.Add(this.groupBoxRE3);
            this.tabPageRE.Controls.Add(this.groupBoxRE1);
            this.tabPageRE.Controls.Add(this.groupBoxRE2);
            this.tabPageRE.Location = new System.Drawing.Point(4, 24);
            this.tabPageRE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRE.Name = "tabPageRE";
            this.tabPageRE.Size = new System.Drawing.Size(976, 806);
            this.tabPageRE.TabIndex = 4;
            this.tabPageRE.Text = "tabPageRE";
            this.tabPageRE.UseVisualStyleBackColor = true;
            // 
            // groupBoxRE3
            // 
            this.groupBoxRE3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRE3.Controls.Add(this.dataGridViewRE3);
            this.groupBoxRE3.Location = new System.Drawing.Point(3, 298);
            this.groupBoxRE3.Name = "groupBoxRE3";
            this.groupBoxRE3.Size = new System.Drawing.Size(970, 505);
            this.groupBoxRE3.TabIndex = 39;
            this.groupBoxRE3.TabStop = false;
            this.groupBoxRE3.Text = "RE3";
            // 
            // dataGridViewRE3
            // 
            this.dataGridViewRE3.AllowUserToAddRows = false;
            this.dataGridViewRE3.AllowUserToDeleteRows = false;
            this.dataGridViewRE3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRE3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRE3.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewRE3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRE3.Name = "dataGridViewRE3";
            this.dataGridViewRE3.RowHeadersVisible = false;
            this.dataGridViewRE3.RowTemplate.Height = 21;
            this.dataGridViewRE3.Size = new System.Drawing.Size(958, 473);
            this.dataGridViewRE3.TabIndex = 34;
            this.dataGridViewRE3.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRE3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // groupBoxRE1
            // 
            this.groupBoxRE1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRE1.Controls.Add(this.dataGridViewRE1);
            this.groupBoxRE1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxRE1.Name = "groupBoxRE1";
            this.groupBoxRE1.Size = new System.Drawing.Size(970, 103);
            this.groupBoxRE1.TabIndex = 38;
            this.groupBoxRE1.TabStop = false;
            this.groupBoxRE1.Text = "RE1";
            // 
            // dataGridViewRE1
            // 
            this.dataGridViewRE1.AllowUserToAddRows = false;
            this.dataGridViewRE1.AllowUserToDeleteRows = false;
            this.dataGridViewRE1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRE1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRE1.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewRE1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRE1.Name = "dataGridViewRE1";
            this.dataGridViewRE1.RowHeadersVisible = false;
            this.dataGridViewRE1.RowTemplate.Height = 21;
            this.dataGridViewRE1.Size = new System.Drawing.Size(958, 71);
            this.dataGridViewRE1.TabIndex = 34;
            this.dataGridViewRE1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRE1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // groupBoxRE2
            // 
            this.groupBoxRE2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRE2.Controls.Add(this.dataGridViewRE2);
            this.groupBoxRE2.Location = new System.Drawing.Point(3, 112);
            this.groupBoxRE2.Name = "groupBoxRE2";
            this.groupBoxRE2.Size = new System.Drawing.Size(970, 180);
            this.groupBoxRE2.TabIndex = 36;
            this.groupBoxRE2.TabStop = false;
            this.groupBoxRE2.Text = "RE2";
            // 
            // dataGridViewRE2
            // 
            this.dataGridViewRE2.AllowUserToAddRows = false;
            this.dataGridViewRE2.AllowUserToDeleteRows = false;
            this.dataGridViewRE2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRE2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRE2.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewRE2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRE2.Name = "dataGridViewRE2";
            this.dataGridViewRE2.RowHeadersVisible = false;
            this.dataGridViewRE2.RowTemplate.Height = 21;
            this.dataGridViewRE2.Size = new System.Drawing.Size(958, 148);
            this.dataGridViewRE2.TabIndex = 34;
            this.dataGridViewRE2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRE2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // tabPageRF
            // 
            this.tabPageRF.Controls.Add(this.groupBoxRF2);
            this.tabPageRF.Controls.Add(this.groupBoxRF1);
            this.tabPageRF.Location = new System.Drawing.Point(4, 24);
            this.tabPageRF.Name = "tabPageRF";
            this.tabPageRF.Size = new System.Drawing.Size(976, 806);
            this.tabPageRF.TabIndex = 0;
            this.tabPageRF.Text = "tabPageRF";
            // 
            // groupBoxRF2
            // 
            this.groupBoxRF2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRF2.Controls.Add(this.dataGridViewRF2);
            this.groupBoxRF2.Location = new System.Drawing.Point(3, 406);
            this.groupBoxRF2.Name = "groupBoxRF2";
            this.groupBoxRF2.Size = new System.Drawing.Size(969, 397);
            this.groupBoxRF2.TabIndex = 41;
            this.groupBoxRF2.TabStop = false;
            this.groupBoxRF2.Text = "RF2";
            // 
            // dataGridViewRF2
            // 
            this.dataGridViewRF2.AllowUserToAddRows = false;
            this.dataGridViewRF2.AllowUserToDeleteRows = false;
            this.dataGridViewRF2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRF2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRF2.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewRF2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRF2.Name = "dataGridViewRF2";
            this.dataGridViewRF2.RowHeadersVisible = false;
            this.dataGridViewRF2.RowTemplate.Height = 21;
            this.dataGridViewRF2.Size = new System.Drawing.Size(957, 365);
            this.dataGridViewRF2.TabIndex = 34;
            this.dataGridViewRF2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRF2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // groupBoxRF1
            // 
            this.groupBoxRF1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRF1.Controls.Add(this.dataGridViewRF1);
            this.groupBoxRF1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxRF1.Name = "groupBoxRF1";
            this.groupBoxRF1.Size = new System.Drawing.Size(969, 397);
            this.groupBoxRF1.TabIndex = 40;
            this.groupBoxRF1.TabStop = false;
            this.groupBoxRF1.Text = "RF1";
            // 
            // dataGridViewRF1
            // 
            this.dataGridViewRF1.AllowUserToAddRows = false;
            this.dataGridViewRF1.AllowUserToDeleteRows = false;
            this.dataGridViewRF1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRF1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRF1.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewRF1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRF1.Name = "dataGridViewRF1";
            this.dataGridViewRF1.RowHeadersVisible = false;
            this.dataGridViewRF1.RowTemplate.Height = 21;
            this.dataGridViewRF1.Size = new System.Drawing.Size(957, 365);
            this.dataGridViewRF1.TabIndex = 34;
            this.dataGridViewRF1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRF1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // tabPageRG
            // 
            this.tabPageRG.Controls.Add(this.groupBoxRG2);
            this.tabPageRG.Controls.Add(this.groupBoxRG1);
            this.tabPageRG.Location = new System.Drawing.Point(4, 24);
            this.tabPageRG.Name = "tabPageRG";
            this.tabPageRG.Size = new System.Drawing.Size(976, 806);
            this.tabPageRG.TabIndex = 5;
            this.tabPageRG.Text = "tabPageRG";
            this.tabPageRG.UseVisualStyleBackColor = true;
            // 
            // groupBoxRG2
            // 
            this.groupBoxRG2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRG2.Controls.Add(this.dataGridViewRG2);
            this.groupBoxRG2.Location = new System.Drawing.Point(3, 406);
            this.groupBoxRG2.Name = "groupBoxRG2";
            this.groupBoxRG2.Size = new System.Drawing.Size(970, 397);
            this.groupBoxRG2.TabIndex = 41;
            this.groupBoxRG2.TabStop = false;
            this.groupBoxRG2.Text = "RG2";
            // 
            // dataGridViewRG2
            // 
            this.dataGridViewRG2.AllowUserToAddRows = false;
            this.dataGridViewRG2.AllowUserToDeleteRows = false;
            this.dataGridViewRG2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRG2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRG2.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewRG2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRG2.Name = "dataGridViewRG2";
            this.dataGridViewRG2.RowHeadersVisible = false;
            this.dataGridViewRG2.RowTemplate.Height = 21;
            this.dataGridViewRG2.Size = new System.Drawing.Size(958, 365);
            this.dataGridViewRG2.TabIndex = 35;
            this.dataGridViewRG2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRG2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // groupBoxRG1
            // 
            this.groupBoxRG1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRG1.Controls.Add(this.dataGridViewRG1);
            this.groupBoxRG1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxRG1.Name = "groupBoxRG1";
            this.groupBoxRG1.Size = new System.Drawing.Size(970, 397);
            this.groupBoxRG1.TabIndex = 40;
            this.groupBoxRG1.TabStop = false;
            this.groupBoxRG1.Text = "RG1";
            // 
            // dataGridViewRG1
            // 
            this.dataGridViewRG1.AllowUserToAddRows = false;
            this.dataGridViewRG1.AllowUserToDeleteRows = false;
            this.dataGridViewRG1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRG1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRG1.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewRG1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRG1.Name = "dataGridViewRG1";
            this.dataGridViewRG1.RowHeadersVisible = false;
            this.dataGridViewRG1.RowTemplate.Height = 21;
            this.dataGridViewRG1.Size = new System.Drawing.Size(958, 365);
            this.dataGridViewRG1.TabIndex = 35;
            this.dataGridViewRG1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRG1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // tabPageRH
            // 
            this.tabPageRH.Controls.Add(this.groupBoxRH);
            this.tabPageRH.Location = new System.Drawing.Point(4, 24);
            this.tabPageRH.Name = "tabPageRH";
            this.tabPageRH.Size = new System.Drawing.Size(976, 806);
            this.tabPageRH.TabIndex = 8;
            this.tabPageRH.Text = "tabPageRH";
            this.tabPageRH.UseVisualStyleBackColor = true;
            // 
            // groupBoxRH
            // 
            this.groupBoxRH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRH.Controls.Add(this.dataGridViewRH);
            this.groupBoxRH.Location = new System.Drawing.Point(3, 3);
            this.groupBoxRH.Name = "groupBoxRH";
            this.groupBoxRH.Size = new System.Drawing.Size(970, 800);
            this.groupBoxRH.TabIndex = 41;
            this.groupBoxRH.TabStop = false;
            this.groupBoxRH.Text = "RH";
            // 
            // dataGridViewRH
            // 
            this.dataGridViewRH.AllowUserToAddRows = false;
            this.dataGridViewRH.AllowUserToDeleteRows = false;
            this.dataGridViewRH.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRH.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewRH.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRH.Name = "dataGridViewRH";
            this.dataGridViewRH.RowHeadersVisible = false;
            this.dataGridViewRH.RowTemplate.Height = 21;
            this.dataGridViewRH.Size = new System.Drawing.Size(958, 768);
            this.dataGridViewRH.TabIndex = 35;
            this.dataGridViewRH.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // tabPageRI
            // 
            this.tabPageRI.Controls.Add(this.groupBoxRI);
            this.tabPageRI.Location = new System.Drawing.Point(4, 24);
            this.tabPageRI.Name = "tabPageRI";
            this.tabPageRI.Size = new System.Drawing.Size(976, 806);
            this.tabPageRI.TabIndex = 9;
            this.tabPageRI.Text = "tabPageRI";
            this.tabPageRI.UseVisualStyleBackColor = true;
            // 
            // groupBoxRI
            // 
            this.groupBoxRI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRI.Controls.Add(this.dataGridViewRI);
            this.groupBoxRI.Location = new System.Drawing.Point(4, 3);
            this.groupBoxRI.Name = "groupBoxRI";
            this.groupBoxRI.Size = new System.Drawing.Size(969, 800);
            this.groupBoxRI.TabIndex = 43;
            this.groupBoxRI.TabStop = false;
            this.groupBoxRI.Text = "RI";
            // 
            // dataGridViewRI
            // 
            this.dataGridViewRI.AllowUserToAddRows = false;
            this.dataGridViewRI.AllowUserToDeleteRows = false;
            this.dataGridViewRI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRI.Location = new System.Drawing.Point(6, 24);
            this.dataGridViewRI.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRI.Name = "dataGridViewRI";
            this.dataGridViewRI.RowHeadersVisible = false;
            this.dataGridViewRI.RowTemplate.Height = 21;
            this.dataGridViewRI.Size = new System.Drawing.Size(957, 768);
            this.dataGridViewRI.TabIndex = 34;
            this.dataGridViewRI.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewRI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(876, 871);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 23);
            this.buttonClose.TabIndex = 94;
            this.buttonClose.Text = "Close(&C)";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.closeCToolStripMenuItem_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(750, 871);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(120, 23);
            this.buttonSave.TabIndex = 93;
            this.buttonSave.Text = "Save(&S)";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.saveSToolStripMenuItem_Click);
            // 
            // buttonLoadAs
            // 
            this.buttonLoadAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadAs.Location = new System.Drawing.Point(498, 871);
            this.buttonLoadAs.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonLoadAs.Name = "buttonLoadAs";
            this.buttonLoadAs.Size = new System.Drawing.Size(120, 23);
            this.buttonLoadAs.TabIndex = 91;
            this.buttonLoadAs.Text = "Load(&L)";
            this.buttonLoadAs.UseVisualStyleBackColor = true;
            this.buttonLoadAs.Click += new System.EventHandler(this.loadLToolStripMenuItem_Click);
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveAs.Location = new System.Drawing.Point(624, 871);
            this.buttonSaveAs.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(120, 23);
            this.buttonSaveAs.TabIndex = 92;
            this.buttonSaveAs.Text = "SaveAs(&A)";
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            this.buttonSaveAs.Click += new System.EventHandler(this.saveAsAToolStripMenuItem_Click);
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
            this.toolStripSeparator2,
            this.resetToolStripMenuItem,
            this.toolStripSeparator1,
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(124, 6);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.resetToolStripMenuItem.Text = "Reset";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(124, 6);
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 899);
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
            // FormReflowItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 921);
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
            this.Name = "FormReflowItem";
            this.Text = "Reflow item";
            this.Shown += new System.EventHandler(this.FormReflowItem_Shown);
            this.tabControl11.ResumeLayout(false);
            this.tabPageBasic.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabControl31.ResumeLayout(false);
            this.tabPage311.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView311)).EndInit();
            this.tabPage312.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView312)).EndInit();
            this.tabPage313.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView313)).EndInit();
            this.tabPage314.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView314)).EndInit();
            this.tabPage315.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView315)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView21)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageRA.ResumeLayout(false);
            this.groupBoxRA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRA)).EndInit();
            this.tabPageRB.ResumeLayout(false);
            this.groupBoxRB1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRB1)).EndInit();
            this.groupBoxRB2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRB2)).EndInit();
            this.tabPageRC.ResumeLayout(false);
            this.groupBoxRC2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRC2)).EndInit();
            this.groupBoxRC1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRC1)).EndInit();
            this.tabPageRD.ResumeLayout(false);
            this.groupBoxRD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRD)).EndInit();
            this.tabPageRE.ResumeLayout(false);
            this.groupBoxRE3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRE3)).EndInit();
            this.groupBoxRE1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRE1)).EndInit();
            this.groupBoxRE2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRE2)).EndInit();
            this.tabPageRF.ResumeLayout(false);
            this.groupBoxRF2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRF2)).EndInit();
            this.groupBoxRF1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRF1)).EndInit();
            this.tabPageRG.ResumeLayout(false);
            this.groupBoxRG2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRG2)).EndInit();
            this.groupBoxRG1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRG1)).EndInit();
            this.tabPageRH.ResumeLayout(false);
            this.groupBoxRH.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRH)).EndInit();
            this.tabPageRI.ResumeLayout(false);
            this.groupBoxRI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRI)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl11;
        private System.Windows.Forms.TabPage tabPageRA;
        private System.Windows.Forms.DataGridView dataGridViewRA;
        private System.Windows.Forms.TabPage tabPageRB;
        private System.Windows.Forms.DataGridView dataGridViewRB1;
        private System.Windows.Forms.TabPage tabPageRC;
        private System.Windows.Forms.DataGridView dataGridViewRC1;
        private System.Windows.Forms.TabPage tabPageRE;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.GroupBox groupBoxRA;
        private System.Windows.Forms.GroupBox groupBoxRB1;
        private System.Windows.Forms.GroupBox groupBoxRB2;
        private System.Windows.Forms.DataGridView dataGridViewRB2;
        private System.Windows.Forms.GroupBox groupBoxRC1;
        private System.Windows.Forms.TabPage tabPageRF;
        private System.Windows.Forms.TabPage tabPageRG;
        private System.Windows.Forms.GroupBox groupBoxRG2;
        private System.Windows.Forms.DataGridView dataGridViewRG2;
        private System.Windows.Forms.GroupBox groupBoxRG1;
        private System.Windows.Forms.DataGridView dataGridViewRG1;
        private System.Windows.Forms.GroupBox groupBoxRF1;
        private System.Windows.Forms.DataGridView dataGridViewRF1;
        private System.Windows.Forms.TabPage tabPageRD;
        private System.Windows.Forms.GroupBox groupBoxRE2;
        private System.Windows.Forms.DataGridView dataGridViewRE2;
        private System.Windows.Forms.GroupBox groupBoxRE3;
        private System.Windows.Forms.DataGridView dataGridViewRE3;
        private System.Windows.Forms.GroupBox groupBoxRE1;
        private System.Windows.Forms.DataGridView dataGridViewRE1;
        private System.Windows.Forms.GroupBox groupBoxRD;
        private System.Windows.Forms.DataGridView dataGridViewRD;
        private System.Windows.Forms.GroupBox groupBoxRC2;
        private System.Windows.Forms.DataGridView dataGridViewRC2;
        private System.Windows.Forms.Button buttonLoadAs;
        private System.Windows.Forms.Button buttonSaveAs;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.TabPage tabPageBasic;
        private System.Windows.Forms.DataGridView dataGridView21;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsAToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem closeCToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dataGridView311;
        private System.Windows.Forms.TabControl tabControl31;
        private System.Windows.Forms.TabPage tabPage311;
        private System.Windows.Forms.TabPage tabPage312;
        private System.Windows.Forms.TabPage tabPage313;
        private System.Windows.Forms.TabPage tabPage314;
        private System.Windows.Forms.DataGridView dataGridView314;
        private System.Windows.Forms.TabPage tabPage315;
        private System.Windows.Forms.DataGridView dataGridView315;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridView312;
        private System.Windows.Forms.DataGridView dataGridView313;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox groupBoxRF2;
        private System.Windows.Forms.DataGridView dataGridViewRF2;
        private System.Windows.Forms.TabPage tabPageRH;
        private System.Windows.Forms.GroupBox groupBoxRH;
        private System.Windows.Forms.DataGridView dataGridViewRH;
        private System.Windows.Forms.TabPage tabPageRI;
        private System.Windows.Forms.GroupBox groupBoxRI;
        private System.Windows.Forms.DataGridView dataGridViewRI;
    }
}
