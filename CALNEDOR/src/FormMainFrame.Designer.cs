using System;

namespace CALNEDOR
{
    partial class FormMainFrame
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
            // Only the designer container is disposed here; the graph forms and other children
            // this form creates are released by their own close paths, not by this method.
            if (disposing && (components != null))
            {
                // The container owns the timer, so disposing it also stops and releases the timer
                // that drives status refreshes.
                components.Dispose();
            }
            // Always reached, even when disposing is false, so the base form can free its window
            // handle.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainFrame));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.exitXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operationOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startMonitorMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startLoggingLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.viewReportVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.printReportRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printGraphGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingOperationOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cOMPortPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.reportRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportDataDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.expandOptionEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.penSettingPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.basicGraphBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nWSNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nWSsetNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enquiryEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineMonitorLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticMonitorMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticResultRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loggingDataLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalTileHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalTileVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1OperationPanel = new System.Windows.Forms.GroupBox();
            this.button13Exit = new System.Windows.Forms.Button();
            this.button12StartLogging = new System.Windows.Forms.Button();
            this.button11StartMonitor = new System.Windows.Forms.Button();
            this.groupBox4Judgement = new System.Windows.Forms.GroupBox();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.button31ViewReport = new System.Windows.Forms.Button();
            this.button22PrintGraph = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3Report = new System.Windows.Forms.GroupBox();
            this.groupBox5Status = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.button41 = new System.Windows.Forms.Button();
            this.textBox44ErrorCode = new System.Windows.Forms.TextBox();
            this.textBox43Wireless = new System.Windows.Forms.TextBox();
            this.textBox42Battery = new System.Windows.Forms.TextBox();
            this.textBox41Sensor = new System.Windows.Forms.TextBox();
            this.groupBox6Information = new System.Windows.Forms.GroupBox();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.groupBox2Print = new System.Windows.Forms.GroupBox();
            this.button21PrintReport = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.groupBox1OperationPanel.SuspendLayout();
            this.groupBox4Judgement.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3Report.SuspendLayout();
            this.groupBox5Status.SuspendLayout();
            this.groupBox6Information.SuspendLayout();
            this.groupBox2Print.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.operationOToolStripMenuItem,
            this.settingSToolStripMenuItem,
            this.nWSNToolStripMenuItem,
            this.enquiryEToolStripMenuItem,
            this.windowWToolStripMenuItem,
            this.helpHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1264, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openOToolStripMenuItem,
            this.toolStripSeparator5,
            this.exitXToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            this.fileFToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.fileFToolStripMenuItem.Text = "File(&F)";
            // 
            // openOToolStripMenuItem
            // 
            this.openOToolStripMenuItem.Name = "openOToolStripMenuItem";
            this.openOToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.openOToolStripMenuItem.Text = "Open(&O)";
            this.openOToolStripMenuItem.Click += new System.EventHandler(this.openOToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(117, 6);
            // 
            // exitXToolStripMenuItem
            // 
            this.exitXToolStripMenuItem.Name = "exitXToolStripMenuItem";
            this.exitXToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.exitXToolStripMenuItem.Text = "Exit(&X)";
            this.exitXToolStripMenuItem.Click += new System.EventHandler(this.exitXToolStripMenuItem_Click);
            // 
            // operationOToolStripMenuItem
            // 
            this.operationOToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startMonitorMToolStripMenuItem,
            this.startLoggingLToolStripMenuItem,
            this.toolStripSeparator2,
            this.viewReportVToolStripMenuItem,
            this.toolStripSeparator3,
            this.printReportRToolStripMenuItem,
            this.printGraphGToolStripMenuItem});
            this.operationOToolStripMenuItem.Name = "operationOToolStripMenuItem";
            this.operationOToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
            this.operationOToolStripMenuItem.Text = "Operation(&O)";
            // 
            // startMonitorMToolStripMenuItem
            // 
            this.startMonitorMToolStripMenuItem.Name = "startMonitorMToolStripMenuItem";
            this.startMonitorMToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.startMonitorMToolStripMenuItem.Text = "Start monitor(&M)";
            this.startMonitorMToolStripMenuItem.Click += new System.EventHandler(this.startMonitorMToolStripMenuItem_Click);
            // 
            // startLoggingLToolStripMenuItem
            // 
            this.startLoggingLToolStripMenuItem.Name = "startLoggingLToolStripMenuItem";
            this.startLoggingLToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.startLoggingLToolStripMenuItem.Text = "Start logging(&L)";
            this.startLoggingLToolStripMenuItem.Click += new System.EventHandler(this.startLoggingLToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(159, 6);
            // 
            // viewReportVToolStripMenuItem
            // 
            this.viewReportVToolStripMenuItem.Name = "viewReportVToolStripMenuItem";
            this.viewReportVToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.viewReportVToolStripMenuItem.Text = "View report(&V)";
            this.viewReportVToolStripMenuItem.Click += new System.EventHandler(this.viewReportVToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(159, 6);
            // 
            // printReportRToolStripMenuItem
            // 
            this.printReportRToolStripMenuItem.Name = "printReportRToolStripMenuItem";
            this.printReportRToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.printReportRToolStripMenuItem.Text = "Print report(&R)";
            this.printReportRToolStripMenuItem.Click += new System.EventHandler(this.printReportRToolStripMenuItem_Click);
            // 
            // printGraphGToolStripMenuItem
            // 
            this.printGraphGToolStripMenuItem.Name = "printGraphGToolStripMenuItem";
            this.printGraphGToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.printGraphGToolStripMenuItem.Text = "Print graph(&G)";
            this.printGraphGToolStripMenuItem.Click += new System.EventHandler(this.printGraphGToolStripMenuItem_Click);
            // 
            // settingSToolStripMenuItem
            // 
            this.settingSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingOperationOToolStripMenuItem,
            this.cOMPortPToolStripMenuItem,
            this.toolStripSeparator6,
            this.reportRToolStripMenuItem,
            this.reportDataDToolStripMenuItem,
            this.toolStripSeparator7,
            this.expandOptionEToolStripMenuItem});
            this.settingSToolStripMenuItem.Name = "settingSToolStripMenuItem";
            this.settingSToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.settingSToolStripMenuItem.Text = "Setting(&S)";
            // 
            // settingOperationOToolStripMenuItem
            // 
            this.settingOperationOToolStripMenuItem.Name = "settingOperationOToolStripMenuItem";
            this.settingOperationOToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.settingOperationOToolStripMenuItem.Text = "Operation(&O)";
            this.settingOperationOToolStripMenuItem.Click += new System.EventHandler(this.operationOToolStripMenuItem1_Click);
            // 
            // cOMPortPToolStripMenuItem
            // 
            this.cOMPortPToolStripMenuItem.Name = "cOMPortPToolStripMenuItem";
            this.cOMPortPToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.cOMPortPToolStripMenuItem.Text = "COM port(&P)";
            this.cOMPortPToolStripMenuItem.Click += new System.EventHandler(this.cOMPortPToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(175, 6);
            // 
            // reportRToolStripMenuItem
            // 
            this.reportRToolStripMenuItem.Name = "reportRToolStripMenuItem";
            this.reportRToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.reportRToolStripMenuItem.Text = "Report(Item)(&I)";
            this.reportRToolStripMenuItem.Click += new System.EventHandler(this.reportItemIToolStripMenuItem_Click);
            // 
            // reportDataDToolStripMenuItem
            // 
            this.reportDataDToolStripMenuItem.Name = "reportDataDToolStripMenuItem";
            this.reportDataDToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.reportDataDToolStripMenuItem.Text = "Report(Data)(&D)";
            this.reportDataDToolStripMenuItem.Click += new System.EventHandler(this.reportDataDToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(175, 6);
            // 
            // expandOptionEToolStripMenuItem
            // 
            this.expandOptionEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loggingToolStripMenuItem,
            this.penSettingPToolStripMenuItem,
            this.toolStripSeparator4,
            this.basicGraphBToolStripMenuItem});
            this.expandOptionEToolStripMenuItem.Name = "expandOptionEToolStripMenuItem";
            this.expandOptionEToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.expandOptionEToolStripMenuItem.Text = "Expanded option(&E)";
            // 
            // loggingToolStripMenuItem
            // 
            this.loggingToolStripMenuItem.Name = "loggingToolStripMenuItem";
            this.loggingToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.loggingToolStripMenuItem.Text = "Logging setting(&L)";
            this.loggingToolStripMenuItem.Click += new System.EventHandler(this.loggingToolStripMenuItem_Click);
            // 
            // penSettingPToolStripMenuItem
            // 
            this.penSettingPToolStripMenuItem.Name = "penSettingPToolStripMenuItem";
            this.penSettingPToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.penSettingPToolStripMenuItem.Text = "Pen setting(&P)";
            this.penSettingPToolStripMenuItem.Click += new System.EventHandler(this.penSettingPToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(194, 6);
            // 
            // basicGraphBToolStripMenuItem
            // 
            this.basicGraphBToolStripMenuItem.Name = "basicGraphBToolStripMenuItem";
            this.basicGraphBToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.basicGraphBToolStripMenuItem.Text = "Reference line graph(&R)";
            this.basicGraphBToolStripMenuItem.Click += new System.EventHandler(this.basicGraphBToolStripMenuItem_Click);
            // 
            // nWSNToolStripMenuItem
            // 
            this.nWSNToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nWSsetNToolStripMenuItem});
            this.nWSNToolStripMenuItem.Name = "nWSNToolStripMenuItem";
            this.nWSNToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.nWSNToolStripMenuItem.Text = "NWS(&N)";
            // 
            // nWSsetNToolStripMenuItem
            // 
            this.nWSsetNToolStripMenuItem.Name = "nWSsetNToolStripMenuItem";
            this.nWSsetNToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.nWSsetNToolStripMenuItem.Text = "NWS setting(&N)";
            this.nWSsetNToolStripMenuItem.Click += new System.EventHandler(this.nWSNToolStripMenuItem_Click);
            // 
            // enquiryEToolStripMenuItem
            // 
            this.enquiryEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusSToolStripMenuItem,
            this.lineMonitorLToolStripMenuItem,
            this.dataDToolStripMenuItem});
            this.enquiryEToolStripMenuItem.Name = "enquiryEToolStripMenuItem";
            this.enquiryEToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.enquiryEToolStripMenuItem.Text = "Enquiry(&E)";
            // 
            // statusSToolStripMenuItem
            // 
            this.statusSToolStripMenuItem.Name = "statusSToolStripMenuItem";
            this.statusSToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.statusSToolStripMenuItem.Text = "Status(&T)";
            this.statusSToolStripMenuItem.Click += new System.EventHandler(this.statusSToolStripMenuItem_Click);
            // 
            // lineMonitorLToolStripMenuItem
            // 
            this.lineMonitorLToolStripMenuItem.Name = "lineMonitorLToolStripMenuItem";
            this.lineMonitorLToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.lineMonitorLToolStripMenuItem.Text = "Line monitor(&L)";
            this.lineMonitorLToolStripMenuItem.Click += new System.EventHandler(this.lineMonitorLToolStripMenuItem_Click);
            // 
            // dataDToolStripMenuItem
            // 
            this.dataDToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statisticMonitorMToolStripMenuItem,
            this.statisticResultRToolStripMenuItem,
            this.loggingDataLToolStripMenuItem});
            this.dataDToolStripMenuItem.Name = "dataDToolStripMenuItem";
            this.dataDToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.dataDToolStripMenuItem.Text = "Data(&D)";
            // 
            // statisticMonitorMToolStripMenuItem
            // 
            this.statisticMonitorMToolStripMenuItem.Name = "statisticMonitorMToolStripMenuItem";
            this.statisticMonitorMToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.statisticMonitorMToolStripMenuItem.Text = "StatisticMonitor(&M)";
            this.statisticMonitorMToolStripMenuItem.Click += new System.EventHandler(this.statisticMonitorMToolStripMenuItem_Click);
            // 
            // statisticResultRToolStripMenuItem
            // 
            this.statisticResultRToolStripMenuItem.Name = "statisticResultRToolStripMenuItem";
            this.statisticResultRToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.statisticResultRToolStripMenuItem.Text = "StatisticResult(&R)";
            this.statisticResultRToolStripMenuItem.Click += new System.EventHandler(this.statisticResultRToolStripMenuItem_Click);
            // 
            // loggingDataLToolStripMenuItem
            // 
            this.loggingDataLToolStripMenuItem.Name = "loggingDataLToolStripMenuItem";
            this.loggingDataLToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.loggingDataLToolStripMenuItem.Text = "Logging data(&L)";
            this.loggingDataLToolStripMenuItem.Click += new System.EventHandler(this.loggingDataLToolStripMenuItem_Click);
            // 
            // windowWToolStripMenuItem
            // 
            this.windowWToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.layoutLToolStripMenuItem,
            this.toolStripSeparator1});
            this.windowWToolStripMenuItem.Enabled = false;
            this.windowWToolStripMenuItem.Name = "windowWToolStripMenuItem";
            this.windowWToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.windowWToolStripMenuItem.Text = "Window(&W)";
            // 
            // layoutLToolStripMenuItem
            // 
            this.layoutLToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeCToolStripMenuItem,
            this.horizontalTileHToolStripMenuItem,
            this.verticalTileVToolStripMenuItem,
            this.fullFToolStripMenuItem});
            this.layoutLToolStripMenuItem.Name = "layoutLToolStripMenuItem";
            this.layoutLToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.layoutLToolStripMenuItem.Text = "Layout(&L)";
            // 
            // cascadeCToolStripMenuItem
            // 
            this.cascadeCToolStripMenuItem.Name = "cascadeCToolStripMenuItem";
            this.cascadeCToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.cascadeCToolStripMenuItem.Text = "Cascade(&C)";
            this.cascadeCToolStripMenuItem.Click += new System.EventHandler(this.cascadeCToolStripMenuItem_Click);
            // 
            // horizontalTileHToolStripMenuItem
            // 
            this.horizontalTileHToolStripMenuItem.Name = "horizontalTileHToolStripMenuItem";
            this.horizontalTileHToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.horizontalTileHToolStripMenuItem.Text = "Horizontal tile(&H)";
            this.horizontalTileHToolStripMenuItem.Click += new System.EventHandler(this.horizontalTileHToolStripMenuItem_Click);
            // 
            // verticalTileVToolStripMenuItem
            // 
            this.verticalTileVToolStripMenuItem.Name = "verticalTileVToolStripMenuItem";
            this.verticalTileVToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.verticalTileVToolStripMenuItem.Text = "Vertical tile(&V)";
            this.verticalTileVToolStripMenuItem.Click += new System.EventHandler(this.verticalTileVToolStripMenuItem_Click);
            // 
            // fullFToolStripMenuItem
            // 
            this.fullFToolStripMenuItem.Name = "fullFToolStripMenuItem";
            this.fullFToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.fullFToolStripMenuItem.Text = "Full(&F)";
            this.fullFToolStripMenuItem.Click += new System.EventHandler(this.fullFToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
            // 
            // helpHToolStripMenuItem
            // 
            this.helpHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutAToolStripMenuItem,
            this.manualMToolStripMenuItem});
            this.helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";
            this.helpHToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.helpHToolStripMenuItem.Text = "Help(&H)";
            // 
            // aboutAToolStripMenuItem
            // 
            this.aboutAToolStripMenuItem.Name = "aboutAToolStripMenuItem";
            this.aboutAToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.aboutAToolStripMenuItem.Text = "About(&A)";
            this.aboutAToolStripMenuItem.Click += new System.EventHandler(this.aboutAToolStripMenuItem_Click);
            // 
            // manualMToolStripMenuItem
            // 
            this.manualMToolStripMenuItem.Name = "manualMToolStripMenuItem";
            this.manualMToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.manualMToolStripMenuItem.Text = "Manual(&M)";
            this.manualMToolStripMenuItem.Click += new System.EventHandler(this.manualMToolStripMenuItem_Click);
            // 
            // groupBox1OperationPanel
            // 
            this.groupBox1OperationPanel.Controls.Add(this.button13Exit);
            this.groupBox1OperationPanel.Controls.Add(this.button12StartLogging);
            this.groupBox1OperationPanel.Controls.Add(this.button11StartMonitor);
            this.groupBox1OperationPanel.Location = new System.Drawing.Point(12, 3);
            this.groupBox1OperationPanel.Name = "groupBox1OperationPanel";
            this.groupBox1OperationPanel.Size = new System.Drawing.Size(132, 163);
            this.groupBox1OperationPanel.TabIndex = 10;
            this.groupBox1OperationPanel.TabStop = false;
            this.groupBox1OperationPanel.Text = "Operation panel";
            // 
            // button13Exit
            // 
            this.button13Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button13Exit.Location = new System.Drawing.Point(6, 114);
            this.button13Exit.Name = "button13Exit";
            this.button13Exit.Size = new System.Drawing.Size(120, 40);
            this.button13Exit.TabIndex = 14;
            this.button13Exit.Text = "Exit(&X)";
            this.button13Exit.UseVisualStyleBackColor = true;
            this.button13Exit.Click += new System.EventHandler(this.exitXToolStripMenuItem_Click);
            // 
            // button12StartLogging
            // 
            this.button12StartLogging.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button12StartLogging.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button12StartLogging.Location = new System.Drawing.Point(6, 68);
            this.button12StartLogging.Name = "button12StartLogging";
            this.button12StartLogging.Size = new System.Drawing.Size(120, 40);
            this.button12StartLogging.TabIndex = 12;
            this.button12StartLogging.Text = "Start logging(&L)";
            this.button12StartLogging.UseVisualStyleBackColor = true;
            this.button12StartLogging.Click += new System.EventHandler(this.startLoggingLToolStripMenuItem_Click);
            // 
            // button11StartMonitor
            // 
            this.button11StartMonitor.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button11StartMonitor.Location = new System.Drawing.Point(6, 22);
            this.button11StartMonitor.Name = "button11StartMonitor";
            this.button11StartMonitor.Size = new System.Drawing.Size(120, 40);
            this.button11StartMonitor.TabIndex = 11;
            this.button11StartMonitor.Text = "Start monitor(&M)";
            this.button11StartMonitor.UseVisualStyleBackColor = true;
            this.button11StartMonitor.Click += new System.EventHandler(this.startMonitorMToolStripMenuItem_Click);
            // 
            // groupBox4Judgement
            // 
            this.groupBox4Judgement.Controls.Add(this.textBox31);
            this.groupBox4Judgement.Location = new System.Drawing.Point(288, 79);
            this.groupBox4Judgement.Name = "groupBox4Judgement";
            this.groupBox4Judgement.Size = new System.Drawing.Size(132, 74);
            this.groupBox4Judgement.TabIndex = 30;
            this.groupBox4Judgement.TabStop = false;
            this.groupBox4Judgement.Text = "Judge (OK/NG)";
            // 
            // textBox31
            // 
            this.textBox31.BackColor = System.Drawing.SystemColors.Control;
            this.textBox31.Font = new System.Drawing.Font("Meiryo UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox31.Location = new System.Drawing.Point(6, 22);
            this.textBox31.Name = "textBox31";
            this.textBox31.ReadOnly = true;
            this.textBox31.Size = new System.Drawing.Size(120, 42);
            this.textBox31.TabIndex = 41;
            this.textBox31.TabStop = false;
            this.textBox31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button31ViewReport
            // 
            this.button31ViewReport.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button31ViewReport.Location = new System.Drawing.Point(6, 22);
            this.button31ViewReport.Name = "button31ViewReport";
            this.button31ViewReport.Size = new System.Drawing.Size(120, 40);
            this.button31ViewReport.TabIndex = 31;
            this.button31ViewReport.Text = "View report(&V)";
            this.button31ViewReport.UseVisualStyleBackColor = true;
            this.button31ViewReport.Click += new System.EventHandler(this.viewReportVToolStripMenuItem_Click);
            // 
            // button22PrintGraph
            // 
            this.button22PrintGraph.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button22PrintGraph.Location = new System.Drawing.Point(6, 68);
            this.button22PrintGraph.Name = "button22PrintGraph";
            this.button22PrintGraph.Size = new System.Drawing.Size(120, 40);
            this.button22PrintGraph.TabIndex = 22;
            this.button22PrintGraph.Text = "Print graph(&G)";
            this.button22PrintGraph.UseVisualStyleBackColor = true;
            this.button22PrintGraph.Click += new System.EventHandler(this.printGraphGToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox3Report);
            this.panel1.Controls.Add(this.groupBox5Status);
            this.panel1.Controls.Add(this.groupBox6Information);
            this.panel1.Controls.Add(this.groupBox2Print);
            this.panel1.Controls.Add(this.groupBox1OperationPanel);
            this.panel1.Controls.Add(this.groupBox4Judgement);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1264, 173);
            this.panel1.TabIndex = 1;
            this.panel1.TabStop = true;
            // 
            // groupBox3Report
            // 
            this.groupBox3Report.Controls.Add(this.button31ViewReport);
            this.groupBox3Report.Location = new System.Drawing.Point(288, 3);
            this.groupBox3Report.Name = "groupBox3Report";
            this.groupBox3Report.Size = new System.Drawing.Size(132, 70);
            this.groupBox3Report.TabIndex = 42;
            this.groupBox3Report.TabStop = false;
            this.groupBox3Report.Text = "Report";
            // 
            // groupBox5Status
            // 
            this.groupBox5Status.Controls.Add(this.label41);
            this.groupBox5Status.Controls.Add(this.button41);
            this.groupBox5Status.Controls.Add(this.textBox44ErrorCode);
            this.groupBox5Status.Controls.Add(this.textBox43Wireless);
            this.groupBox5Status.Controls.Add(this.textBox42Battery);
            this.groupBox5Status.Controls.Add(this.textBox41Sensor);
            this.groupBox5Status.Location = new System.Drawing.Point(426, 3);
            this.groupBox5Status.Name = "groupBox5Status";
            this.groupBox5Status.Size = new System.Drawing.Size(278, 142);
            this.groupBox5Status.TabIndex = 41;
            this.groupBox5Status.TabStop = false;
            this.groupBox5Status.Text = "NWS Status (None/Yellow/Red)";
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label41.Image = ((System.Drawing.Image)(resources.GetObject("label41.Image")));
            this.label41.Location = new System.Drawing.Point(152, 63);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(120, 40);
            this.label41.TabIndex = 56;
            this.label41.Text = "Connecting";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label41.Visible = false;
            // 
            // button41
            // 
            this.button41.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button41.Location = new System.Drawing.Point(152, 20);
            this.button41.Name = "button41";
            this.button41.Size = new System.Drawing.Size(120, 40);
            this.button41.TabIndex = 55;
            this.button41.Text = "Status(&T)";
            this.button41.UseVisualStyleBackColor = true;
            this.button41.Click += new System.EventHandler(this.statusSToolStripMenuItem_Click);
            // 
            // textBox44ErrorCode
            // 
            this.textBox44ErrorCode.BackColor = System.Drawing.SystemColors.Control;
            this.textBox44ErrorCode.Location = new System.Drawing.Point(6, 109);
            this.textBox44ErrorCode.Name = "textBox44ErrorCode";
            this.textBox44ErrorCode.ReadOnly = true;
            this.textBox44ErrorCode.Size = new System.Drawing.Size(140, 23);
            this.textBox44ErrorCode.TabIndex = 54;
            this.textBox44ErrorCode.TabStop = false;
            this.textBox44ErrorCode.Text = "4. Error code";
            // 
            // textBox43Wireless
            // 
            this.textBox43Wireless.BackColor = System.Drawing.SystemColors.Control;
            this.textBox43Wireless.Location = new System.Drawing.Point(6, 80);
            this.textBox43Wireless.Name = "textBox43Wireless";
            this.textBox43Wireless.ReadOnly = true;
            this.textBox43Wireless.Size = new System.Drawing.Size(140, 23);
            this.textBox43Wireless.TabIndex = 53;
            this.textBox43Wireless.TabStop = false;
            this.textBox43Wireless.Text = "3. Wireless";
            // 
            // textBox42Battery
            // 
            this.textBox42Battery.BackColor = System.Drawing.SystemColors.Control;
            this.textBox42Battery.Location = new System.Drawing.Point(6, 51);
            this.textBox42Battery.Name = "textBox42Battery";
            this.textBox42Battery.ReadOnly = true;
            this.textBox42Battery.Size = new System.Drawing.Size(140, 23);
            this.textBox42Battery.TabIndex = 52;
            this.textBox42Battery.TabStop = false;
            this.textBox42Battery.Text = "2. Battery";
            // 
            // textBox41Sensor
            // 
            this.textBox41Sensor.BackColor = System.Drawing.SystemColors.Control;
            this.textBox41Sensor.Location = new System.Drawing.Point(6, 22);
            this.textBox41Sensor.Name = "textBox41Sensor";
            this.textBox41Sensor.ReadOnly = true;
            this.textBox41Sensor.Size = new System.Drawing.Size(140, 23);
            this.textBox41Sensor.TabIndex = 51;
            this.textBox41Sensor.TabStop = false;
            this.textBox41Sensor.Text = "1. Sensor";
            // 
            // groupBox6Information
            // 
            this.groupBox6Information.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6Information.Controls.Add(this.textBox51);
            this.groupBox6Information.Location = new System.Drawing.Point(710, 3);
            this.groupBox6Information.Name = "groupBox6Information";
            this.groupBox6Information.Size = new System.Drawing.Size(542, 163);
            this.groupBox6Information.TabIndex = 40;
            this.groupBox6Information.TabStop = false;
            this.groupBox6Information.Text = "Information";
            // 
            // textBox51
            // 
            this.textBox51.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox51.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox51.Location = new System.Drawing.Point(6, 22);
            this.textBox51.Multiline = true;
            this.textBox51.Name = "textBox51";
            this.textBox51.ReadOnly = true;
            this.textBox51.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox51.Size = new System.Drawing.Size(530, 135);
            this.textBox51.TabIndex = 61;
            this.textBox51.TabStop = false;
            // 
            // groupBox2Print
            // 
            this.groupBox2Print.Controls.Add(this.button21PrintReport);
            this.groupBox2Print.Controls.Add(this.button22PrintGraph);
            this.groupBox2Print.Location = new System.Drawing.Point(150, 3);
            this.groupBox2Print.Name = "groupBox2Print";
            this.groupBox2Print.Size = new System.Drawing.Size(132, 117);
            this.groupBox2Print.TabIndex = 20;
            this.groupBox2Print.TabStop = false;
            this.groupBox2Print.Text = "Print";
            // 
            // button21PrintReport
            // 
            this.button21PrintReport.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button21PrintReport.Location = new System.Drawing.Point(6, 22);
            this.button21PrintReport.Name = "button21PrintReport";
            this.button21PrintReport.Size = new System.Drawing.Size(120, 40);
            this.button21PrintReport.TabIndex = 21;
            this.button21PrintReport.Text = "Print report(&R)";
            this.button21PrintReport.UseVisualStyleBackColor = true;
            this.button21PrintReport.Click += new System.EventHandler(this.printReportRToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStatus,
            this.toolStripStatusLabelCount,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 739);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1264, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Size = new System.Drawing.Size(1134, 17);
            this.toolStripStatusLabelStatus.Spring = true;
            this.toolStripStatusLabelStatus.Text = "[Status]Idle";
            this.toolStripStatusLabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelCount
            // 
            this.toolStripStatusLabelCount.Name = "toolStripStatusLabelCount";
            this.toolStripStatusLabelCount.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLabelCount.Text = "0";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormMainFrame
            // 
            this.AcceptButton = this.button12StartLogging;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 761);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormMainFrame";
            this.Text = "NWS-Multi Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMainFrame_FormClosing);
            this.Load += new System.EventHandler(this.FormMainFrame_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1OperationPanel.ResumeLayout(false);
            this.groupBox4Judgement.ResumeLayout(false);
            this.groupBox4Judgement.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox3Report.ResumeLayout(false);
            this.groupBox5Status.ResumeLayout(false);
            this.groupBox5Status.PerformLayout();
            this.groupBox6Information.ResumeLayout(false);
            this.groupBox6Information.PerformLayout();
            this.groupBox2Print.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The fields below are filled in only by InitializeComponent, so they stay null until the
        /// constructor has called it.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem operationOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startMonitorMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startLoggingLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingOperationOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cOMPortPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enquiryEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lineMonitorLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualMToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1OperationPanel;
        /// <summary>
        /// The Exit, Start logging and Start monitor buttons share their Click handlers with the
        /// matching menu items, so a change to one handler changes both routes.
        /// </summary>
        private System.Windows.Forms.Button button13Exit;
        private System.Windows.Forms.Button button12StartLogging;
        private System.Windows.Forms.Button button11StartMonitor;
        private System.Windows.Forms.GroupBox groupBox4Judgement;
        private System.Windows.Forms.Button button31ViewReport;
        private System.Windows.Forms.ToolStripMenuItem viewReportVToolStripMenuItem;
        private System.Windows.Forms.Button button22PrintGraph;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem expandOptionEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loggingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem penSettingPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statisticMonitorMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loggingDataLToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCount;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripMenuItem windowWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem layoutLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cascadeCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizontalTileHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verticalTileVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fullFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitXToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.GroupBox groupBox2Print;
        private System.Windows.Forms.Button button21PrintReport;
        private System.Windows.Forms.ToolStripMenuItem printReportRToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem basicGraphBToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.TextBox textBox51;
        private System.Windows.Forms.GroupBox groupBox6Information;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.GroupBox groupBox5Status;
        /// <summary>
        /// This button shares the Status menu handler, and its caption is overwritten at startup
        /// from the localized text table.
        /// </summary>
        private System.Windows.Forms.Button button41;
        private System.Windows.Forms.TextBox textBox44ErrorCode;
        private System.Windows.Forms.TextBox textBox43Wireless;
        private System.Windows.Forms.TextBox textBox42Battery;
        private System.Windows.Forms.TextBox textBox41Sensor;
        /// <summary>
        /// The timer has no interval set here; the start routines set it to 250 ms for monitoring
        /// or 1000 ms for logging before starting it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Starts hidden and is shown only while the wireless status read from the device is
        /// non-zero.
        /// </summary>
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ToolStripMenuItem reportRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportDataDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statisticResultRToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem nWSNToolStripMenuItem;
        /// <summary>
        /// The NWS setting submenu item and its parent are enabled and disabled together by the
        /// view status switch.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem nWSsetNToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox3Report;
        private System.Windows.Forms.ToolStripMenuItem printGraphGToolStripMenuItem;
    }
}
