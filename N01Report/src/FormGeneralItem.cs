/*
 * A Windows Forms window for editing the general report settings of the CNwsReport passed to it.
 * The settings cover the report format and format file, the page titles, table titles for five
 * pages, and the item grids for sections A to E. The constructor sets the localized captions,
 * collects the five table-title grids into a list, minimizes the window and fills the controls
 * through UpdateFrame, UpdateTitleText and UpdateView. UpdateSettingData copies control values
 * back into GeneralFileXml and reports whether anything differed; the save, save-as, load and
 * reset commands then go through NwsReport. AutoResizeCell runs once on Shown and again after a
 * reset through the timer, sizing the columns on every tab and restoring the window state saved
 * before minimizing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace N01Report
{
    public class FormGeneralItem : Form
    {
        /// <summary>
        /// Supplies the settings object and the project file path, and performs every load, save
        /// and reset this form triggers.
        /// </summary>
        private CNwsReport NwsReport { get; set; }
        //
        private CGeneralXml GeneralFileXml { get; set; }
        //
        private FormWindowState LastWindowState { get; set; }
        /// <summary>
        /// The five table-title grids, in the same order as the tabs of tabControl31, so list index
        /// 0 is page 1; CItemTool fills and reads table titles through this list.
        /// </summary>
        private List<DataGridView> TabPageDataGridViewList { get; set; }

        /// <summary>
        /// nwsReport must already hold a GeneralFileXml, because its item groups are indexed
        /// directly below and in UpdateFrame.
        /// </summary>
        public FormGeneralItem(CNwsReport nwsReport)
        {
            // このコードはVisual Studio デザイナ用に必要です。
            InitializeComponent();
            //
            NwsReport = nwsReport;
            //
            fileFToolStripMenuItem.Text = CText2.TextResource.MenuFile;
            // UpdateView and UpdateSettingData work on this reference taken at construction, while
            // UpdateFrame and the title read NwsReport directly.
            GeneralFileXml = NwsReport.GeneralFileXml;
            //
            groupBox1.Text = "1:" + CText2.TextReportSettingItem.BaseSetting.ReportFormat;
            label11.Text = CText2.TextReportSettingItem.BaseSetting.ReportFormat;
            // The designer already adds two items; these lines replace their text in place, so the
            // combo keeps exactly two entries.
            comboBox11.Items[0] = CText2.TextReportSettingItem.BaseSetting.StandardReport;
            comboBox11.Items[1] = CText2.TextReportSettingItem.BaseSetting.CustomReport;
            textBox11.Text = CText2.TextReportSettingItem.BaseSetting.ReportGuide;
            checkBox11.Text = CText2.TextReportSettingItem.BaseSetting.EnableFormatFile;
            button11.Text = CText2.TextReportSettingItem.BaseSetting.SelectFile;
            //
            groupBox2.Text = "2:" + CText2.TextReportSettingItem.BaseSetting.PageTitle;
            //
            groupBox3.Text = "3:" + CText2.TextReportSettingItem.BaseSetting.TableTitle;
            TabPageDataGridViewList = new List<DataGridView>();
            TabPageDataGridViewList.Add(dataGridView311);
            TabPageDataGridViewList.Add(dataGridView312);
            TabPageDataGridViewList.Add(dataGridView313);
            TabPageDataGridViewList.Add(dataGridView314);
            TabPageDataGridViewList.Add(dataGridView315);
            // The bound 5 matches the five pages added to tabControl31; for example, index 0 gets
            // PageName followed by "1".
            for (int index = 0; index < 5; index++)
            {
                tabControl31.TabPages[index].Text = CText2.TextReportSettingItem.BaseSetting.PageName + (1 + index).ToString();
            }
            //
            loadLToolStripMenuItem.Text = buttonLoadAs.Text = CText2.TextResource.ButtonLoad;
            saveAsAToolStripMenuItem.Text = buttonSaveAs.Text = CText2.TextResource.ButtonSaveAs;
            saveSToolStripMenuItem.Text = buttonSave.Text = CText2.TextResource.ButtonSaveAndClose;
            resetToolStripMenuItem.Text = CText2.TextResource.ResetReportSetting;
            closeCToolStripMenuItem.Text = buttonClose.Text = CText2.TextResource.ButtonClose;
            toolStripStatusLabel1.Text = CText2.TextStatus.ItemSetting;
            //
            LastWindowState = WindowState;
            // The window stays minimized while the controls are filled; AutoResizeCell restores
            // LastWindowState once the form is shown.
            WindowState = FormWindowState.Minimized;
            //
            UpdateFrame();
            UpdateTitleText();
            UpdateView();
       }

        /////////////////////////////////////////////////////////////////////////
        // フレームの更新

        private void UpdateFrame()
        {
            //
            tabControl11.TabPages[(int)CGeneralXml.ItemPageList.INFORMATION].Text = CText2.TextReportSettingItem.TabControl.ReportInformation;
            //本文項目名
            tabControl11.TabPages[(int)CGeneralXml.ItemPageList.GA].Text = "A. " + CText2.TextReportSettingItem.TabControl.MeasureInformation;
            // Casting ItemPageList to int assumes each value equals the tab's position in
            // tabControl11, where the pages are added as Basic, GA, GB, GC, GD, GE. Group captions
            // take the Title of the matching item group, using index 0 and 1 for the two-grid
            // pages GB and GC.
            groupBoxGA.Text = "1:" + NwsReport.GeneralFileXml.ItemGroupList.MeasureInformationGA[0].Title;
            //本文項目名
            tabControl11.TabPages[(int)CGeneralXml.ItemPageList.GB].Text = "B. " + CText2.TextReportSettingItem.TabControl.EquipmentInformation;
            groupBoxGB1.Text = "1:" + NwsReport.GeneralFileXml.ItemGroupList.EquipmentInformationGB[0].Title;
            groupBoxGB2.Text = "2:" + NwsReport.GeneralFileXml.ItemGroupList.EquipmentInformationGB[1].Title;
            //本文項目名
            tabControl11.TabPages[(int)CGeneralXml.ItemPageList.GC].Text = "C. " + CText2.TextReportSettingItem.TabControl.SetPoint;
            groupBoxGC1.Text = "1:" + NwsReport.GeneralFileXml.ItemGroupList.SetPointGC[0].Title;
            groupBoxGC2.Text = "2:" + NwsReport.GeneralFileXml.ItemGroupList.SetPointGC[1].Title;
            //本文項目名
            tabControl11.TabPages[(int)CGeneralXml.ItemPageList.GD].Text = "D. " + CText2.TextReportSettingItem.TabControl.StatisticResult;
            groupBoxGD.Text = "1:" + NwsReport.GeneralFileXml.ItemGroupList.StatisticResultGD[0].Title;
            //本文項目名
            tabControl11.TabPages[(int)CGeneralXml.ItemPageList.GE].Text = "E. " + CText2.TextReportSettingItem.TabControl.MeasureResult;
            groupBoxGE.Text = "1:" + NwsReport.GeneralFileXml.ItemGroupList.MeasureResultGE[0].Title;
       }

        private void UpdateTitleText()
        {
            // The title reads mode, file label, the project file name in brackets with its
            // directory stripped by Path.GetFileName, then the project name, for example "...
            // [sample.xml] Name".
            Text = CText2.TextReportSettingItem.BaseSetting.GeneralMode + " " + CText2.TextReportSettingItem.BaseSetting.ReportFile +
                " [" + Path.GetFileName(NwsReport.ReportProjectFilePathAndName) + "] " + GeneralFileXml.BaseSetting.ReportProjectName;
        }

        /////////////////////////////////////////////////////////////////////////

        private void UpdateView()
        {
            //
            if (GeneralFileXml.BaseSetting.IsStandardReport) comboBox11.SelectedIndex = (int)CGeneralXml.ReportFormat.STANDARD;
            else comboBox11.SelectedIndex = (int)CGeneralXml.ReportFormat.CUSTOM;
            // Only the checkbox and path come straight from the stored values; the combo above
            // maps the stored bool to one of its two indices.
            checkBox11.Checked = GeneralFileXml.BaseSetting.IsEnableReportFileFormat;
            textBox12.Text = GeneralFileXml.BaseSetting.ReportFileFormatPathAndName;

            //
            CItemTool.UpdatePageTitleList(dataGridView21, GeneralFileXml.BaseSetting.PageTitleList);
            //
            CItemTool.UpdateTableTitleList(TabPageDataGridViewList, GeneralFileXml.BaseSetting);
            //
            CItemTool.UpdateData(dataGridViewGA, GeneralFileXml.ItemGroupList.MeasureInformationGA[0]);
            //
            CItemTool.UpdateData(dataGridViewGB1, GeneralFileXml.ItemGroupList.EquipmentInformationGB[0]);
            // Group 0 goes to the upper grid and group 1 to the lower one; UpdateSettingData reads
            // them back with the same pairing.
            CItemTool.UpdateData(dataGridViewGB2, GeneralFileXml.ItemGroupList.EquipmentInformationGB[1]);
            //
            CItemTool.UpdateData(dataGridViewGC1, GeneralFileXml.ItemGroupList.SetPointGC[0]);
            CItemTool.UpdateData(dataGridViewGC2, GeneralFileXml.ItemGroupList.SetPointGC[1]);
            //
            CItemTool.UpdateData(dataGridViewGD, GeneralFileXml.ItemGroupList.StatisticResultGD[0]);
            //
            CItemTool.UpdateData(dataGridViewGE, GeneralFileXml.ItemGroupList.MeasureResultGE[0]);
        }
       /////////////////////////////////////////////////////////////////////////
        private void button11_Click(object sender, EventArgs e)
        {
            // The dialog starts in Report\Form under the program folder and preselects only the
            // file name of the current path.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel (.xlsx)|*.xlsx|CSV (.csv)|*.csv|All Files (*.*)|*.*";
            openFileDialog.InitialDirectory = Application.StartupPath + "\\Report\\Form";
            openFileDialog.FileName = Path.GetFileName(textBox12.Text);
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The path is taken only when the user confirms and the file exists; otherwise
                // textBox12 keeps its value. The box is read-only, so this button is the form's
                // only way to change it.
                if (File.Exists(openFileDialog.FileName))
                {
                    textBox12.Text = openFileDialog.FileName;
                }
            }
        }
        /////////////////////////////////////////////////////////////////////////

        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Every item grid from GA to GE routes its KeyDown here, and each receives the whole
            // group list rather than the one group it shows.
            CReportTool.KeyDown(sender, e, GeneralFileXml.ItemGroupListList);
        }

        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A true result means the edited value was out of range; this method only shows the
            // message, and any change to the cell is left to CItemTool.
            if(CItemTool.CellEndEdit((DataGridView)sender, GeneralFileXml.ItemGroupListList))
            {
                MessageBox.Show(CText2.TextMessage.RangeError);
            }
        }

        /////////////////////////////////////////////////////////////////////////

        private void loadLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XML files (*.xml;*.XML)|*.xml;*.XML";
            openFileDialog.InitialDirectory = Application.StartupPath + "\\Report\\Project";
            // The current project file name is preselected, without its directory.
            openFileDialog.FileName = Path.GetFileName(NwsReport.ReportProjectFilePathAndName);
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The stored path changes only on a successful load; the title and the grids are
                // refreshed in either case.
                if (NwsReport.LoadReportProjectFile(openFileDialog.FileName))
                {
                    NwsReport.ReportProjectFilePathAndName = openFileDialog.FileName;
                }
                UpdateTitleText();
                UpdateView();
             }
        }

        /// <summary>
        /// Save and close: the file is written only when UpdateSettingData found a difference, and
        /// the parent is flagged only when that write succeeds. The form closes whether nothing
        /// changed, the save failed or it succeeded.
        /// </summary>
        private void saveSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (UpdateSettingData())
            {
                if (NwsReport.SaveReportProjectFile())
                {
                    NwsReport.IsChangedInChildwindow = true;
                }
            }
            Close();
        }

        private void saveAsAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save-as writes even when nothing changed, because the result of UpdateSettingData is
            // ignored; the path changes only on success, and the form stays open.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Application.StartupPath + "\\Report\\Project";
            saveFileDialog.Filter = "XML files (*.xml;*.XML)|*.xml;*.XML";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                UpdateSettingData();
                if (NwsReport.SaveReportProjectFile(saveFileDialog.FileName))
                {
                    NwsReport.ReportProjectFilePathAndName = saveFileDialog.FileName;
                }
                UpdateTitleText();
            }
        }
       /////////////////////////////////////////////////////////////////////////

        private bool UpdateSettingData()
        {
            // Each control is compared with its stored value, and only differing values are
            // written. All checks run even after an earlier one sets isChanged, so every control
            // is copied. For example, toggling only checkBox11 makes just that branch set
            // isChanged, and the method returns true.
            bool isChanged = false;
            //
            CGeneralXml.CItemGroupList itemGroupList = GeneralFileXml.ItemGroupList;
            // The stored flag flips only when the combo disagrees with it; any index other than
            // STANDARD counts as custom.
            if (GeneralFileXml.BaseSetting.IsStandardReport)
            {
                if (comboBox11.SelectedIndex != (int)CGeneralXml.ReportFormat.STANDARD)
                {
                    GeneralFileXml.BaseSetting.IsStandardReport = false;
                    isChanged = true;
                }
            }
            else
            {
                if (comboBox11.SelectedIndex == (int)CGeneralXml.ReportFormat.STANDARD)
                {
                    GeneralFileXml.BaseSetting.IsStandardReport = true;
                    isChanged = true;
                }
            }
            if (GeneralFileXml.BaseSetting.IsEnableReportFileFormat != checkBox11.Checked)
            {
                GeneralFileXml.BaseSetting.IsEnableReportFileFormat = checkBox11.Checked;
                isChanged = true;
            }
            if (GeneralFileXml.BaseSetting.ReportFileFormatPathAndName != textBox12.Text)
            {
                GeneralFileXml.BaseSetting.ReportFileFormatPathAndName = textBox12.Text;
                isChanged = true;
            }
            //
            if (CItemTool.GetPageTitleList(dataGridView21, GeneralFileXml.BaseSetting.PageTitleList))
            {
                isChanged = true;
            }
            //
            if (CItemTool.GetTableTitleList(TabPageDataGridViewList, GeneralFileXml.BaseSetting.TableTitleListList))
            {
                isChanged = true;
            }
            //
            if (CItemTool.GetSetting(dataGridViewGA, 0, itemGroupList.MeasureInformationGA[0].ItemArray))
            {
                isChanged = true;
            }
            //
            if (CItemTool.GetSetting(dataGridViewGB1, 0, itemGroupList.EquipmentInformationGB[0].ItemArray))
            {
                isChanged = true;
            }
            if (CItemTool.GetSetting(dataGridViewGB2, 0, itemGroupList.EquipmentInformationGB[1].ItemArray))
            {
                isChanged = true;
            }
            //
            if (CItemTool.GetSetting(dataGridViewGC1, 0, itemGroupList.SetPointGC[0].ItemArray))
            {
                isChanged = true;
            }
            if (CItemTool.GetSetting(dataGridViewGC2, 0, itemGroupList.SetPointGC[1].ItemArray))
            {
                isChanged = true;
            }
            //
            if (CItemTool.GetSetting(dataGridViewGD, 0, itemGroupList.StatisticResultGD[0].ItemArray))
            {
                isChanged = true;
            }
            //
            if (CItemTool.GetSetting(dataGridViewGE, 0, itemGroupList.MeasureResultGE[0].ItemArray))
            {
                isChanged = true;
            }
            return isChanged;
        }
        /////////////////////////////////////////////////////////////////////////
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After the user confirms, NwsReport resets and saves the project, and the window is
            // refilled in the same way as in the constructor. Because Shown fires only once per
            // form, a 100 ms timer runs AutoResizeCell instead to size the columns and restore the
            // window.
            if (MessageBox.Show(CText2.TextMessage.ConfirmResetReportSetting, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                NwsReport.ResetAndSaveReportProject();

                LastWindowState = WindowState;
                WindowState = FormWindowState.Minimized;

                UpdateFrame();
                UpdateTitleText();
                UpdateView();

                timer1.Interval = 100;
                timer1.Start();
            }
        }

        private void closeCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // UpdateSettingData is not called here, so control values are not copied into
            // GeneralFileXml on close.
            Close();
        }
        /////////////////////////////////////////////////////////////////////////
        private void FormGeneralItem_Shown(object sender, EventArgs e)
        {
            // The first sizing pass; later passes after a reset come through timer1_Tick.
            AutoResizeCell();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the work, so each reset produces a single resize pass.
            timer1.Stop();
            //
            AutoResizeCell();
        }

        private void AutoResizeCell()
        {
            // Each tab is selected before its grids' columns are auto-sized. Only tabControl11's
            // original selection is restored, and tabControl31 ends on page 1.
            int backupTabControl11SelectedIndex = tabControl11.SelectedIndex;
            //
            tabControl11.SelectedIndex = (int)CGeneralXml.ItemPageList.GE;
            dataGridViewGE.AutoResizeColumns();
            tabControl11.SelectedIndex = (int)CGeneralXml.ItemPageList.GD;
            dataGridViewGD.AutoResizeColumns();
            tabControl11.SelectedIndex = (int)CGeneralXml.ItemPageList.GC;
            dataGridViewGC2.AutoResizeColumns();
            dataGridViewGC1.AutoResizeColumns();
            tabControl11.SelectedIndex = (int)CGeneralXml.ItemPageList.GB;
            dataGridViewGB2.AutoResizeColumns();
            dataGridViewGB1.AutoResizeColumns();
            tabControl11.SelectedIndex = (int)CGeneralXml.ItemPageList.GA;
            dataGridViewGA.AutoResizeColumns();
            tabControl11.SelectedIndex = (int)CGeneralXml.ItemPageList.INFORMATION;
            dataGridView21.AutoResizeColumns();
            tabControl31.SelectedIndex = 4;
            dataGridView315.AutoResizeColumns();
            tabControl31.SelectedIndex = 3;
            dataGridView314.AutoResizeColumns();
            tabControl31.SelectedIndex = 2;
            dataGridView313.AutoResizeColumns();
            tabControl31.SelectedIndex = 1;
            dataGridView312.AutoResizeColumns();
            tabControl31.SelectedIndex = 0;
            dataGridView311.AutoResizeColumns();
            //
            tabControl11.SelectedIndex = backupTabControl11SelectedIndex;
            // Restores the state saved before minimizing, either in the constructor or in the
            // reset handler.
            WindowState = LastWindowState;
            //
            TopMost = true;
            TopMost = false;
        }

        /////////////////////////////////////////////////////////////////////////

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which includes timer1, when called from Dispose rather
        /// than a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Only the item grids GA to GE get CellEndEdit and KeyDown
        /// handlers; the page-title and table-title grids get none. Each bottom button shares its
        /// Click handler with the matching File menu item.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormGeneralItem));
            tabControl11 = new TabControl();
            tabPageBasic = new TabPage();
            groupBox3 = new GroupBox();
            tabControl31 = new TabControl();
            tabPage311 = new TabPage();
            dataGridView311 = new DataGridView();
            tabPage312 = new TabPage();
            dataGridView312 = new DataGridView();
            tabPage313 = new TabPage();
            dataGridView313 = new DataGridView();
            tabPage314 = new TabPage();
            dataGridView314 = new DataGridView();
            tabPage315 = new TabPage();
            dataGridView315 = new DataGridView();
            groupBox2 = new GroupBox();
            dataGridView21 = new DataGridView();
            groupBox1 = new GroupBox();
            label11 = new Label();
            comboBox11 = new ComboBox();
            textBox11 = new TextBox();
            checkBox11 = new CheckBox();
            button11 = new Button();
            textBox12 = new TextBox();
            tabPageGA = new TabPage();
            groupBoxGA = new GroupBox();
            dataGridViewGA = new DataGridView();
            tabPageGB = new TabPage();
            groupBoxGB2 = new GroupBox();
            dataGridViewGB2 = new DataGridView();
            groupBoxGB1 = new GroupBox();
            dataGridViewGB1 = new DataGridView();
            tabPageGC = new TabPage();
            groupBoxGC2 = new GroupBox();
            dataGridViewGC2 = new DataGridView();
            groupBoxGC1 = new GroupBox();
            dataGridViewGC1 = new DataGridView();
            tabPageGD = new TabPage();
            groupBoxGD = new GroupBox();
            dataGridViewGD = new DataGridView();
            tabPageGE = new TabPage();
            groupBoxGE = new GroupBox();
            dataGridViewGE = new DataGridView();
            buttonClose = new Button();
            buttonSave = new Button();
            buttonLoadAs = new Button();
            buttonSaveAs = new Button();
            menuStrip1 = new MenuStrip();
            fileFToolStripMenuItem = new ToolStripMenuItem();
            loadLToolStripMenuItem = new ToolStripMenuItem();
            saveAsAToolStripMenuItem = new ToolStripMenuItem();
            saveSToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            resetToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            closeCToolStripMenuItem = new ToolStripMenuItem();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            timer1 = new System.Windows.Forms.Timer(components);
            tabControl11.SuspendLayout();
            tabPageBasic.SuspendLayout();
            groupBox3.SuspendLayout();
            tabControl31.SuspendLayout();
            tabPage311.SuspendLayout();
            ((ISupportInitialize)(dataGridView311)).BeginInit();
            tabPage312.SuspendLayout();
            ((ISupportInitialize)(dataGridView312)).BeginInit();
            tabPage313.SuspendLayout();
            ((ISupportInitialize)(dataGridView313)).BeginInit();
            tabPage314.SuspendLayout();
            ((ISupportInitialize)(dataGridView314)).BeginInit();
            tabPage315.SuspendLayout();
            ((ISupportInitialize)(dataGridView315)).BeginInit();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)(dataGridView21)).BeginInit();
            groupBox1.SuspendLayout();
            tabPageGA.SuspendLayout();
            groupBoxGA.SuspendLayout();
            ((ISupportInitialize)(dataGridViewGA)).BeginInit();
            tabPageGB.SuspendLayout();
            groupBoxGB2.SuspendLayout();
            ((ISupportInitialize)(dataGridViewGB2)).BeginInit();
            groupBoxGB1.SuspendLayout();
            ((ISupportInitialize)(dataGridViewGB1)).BeginInit();
            tabPageGC.SuspendLayout();
            groupBoxGC2.SuspendLayout();
            ((ISupportInitialize)(dataGridViewGC2)).BeginInit();
            groupBoxGC1.SuspendLayout();
            ((ISupportInitialize)(dataGridViewGC1)).BeginInit();
            tabPageGD.SuspendLayout();
            groupBoxGD.SuspendLayout();
            ((ISupportInitialize)(dataGridViewGD)).BeginInit();
            tabPageGE.SuspendLayout();
            groupBoxGE.SuspendLayout();
            ((ISupportInitialize)(dataGridViewGE)).BeginInit();
            menuStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            //
            // tabControl11
            //
            tabControl11.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl11.Controls.Add(tabPageBasic);
            tabControl11.Controls.Add(tabPageGA);
            tabControl11.Controls.Add(tabPageGB);
            tabControl11.Controls.Add(tabPageGC);
            tabControl11.Controls.Add(tabPageGD);
            tabControl11.Controls.Add(tabPageGE);
            tabControl11.Location = new Point(12, 28);
            tabControl11.Margin = new Padding(3, 4, 3, 4);
            tabControl11.Name = "tabControl11";
            tabControl11.SelectedIndex = 0;
            tabControl11.Size = new Size(984, 674);
            tabControl11.TabIndex = 30;
            //
            // tabPageBasic
            //
            tabPageBasic.Controls.Add(groupBox3);
            tabPageBasic.Controls.Add(groupBox2);
            tabPageBasic.Controls.Add(groupBox1);
            tabPageBasic.Location = new Point(4, 24);
            tabPageBasic.Name = "tabPageBasic";
            tabPageBasic.Size = new Size(976, 646);
            tabPageBasic.TabIndex = 5;
            tabPageBasic.Text = "tabPageBasic";
            tabPageBasic.UseVisualStyleBackColor = true;
            //
            // groupBox3
            //
            groupBox3.Controls.Add(tabControl31);
            groupBox3.Location = new Point(329, 220);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(320, 400);
            groupBox3.TabIndex = 26;
            groupBox3.TabStop = false;
            groupBox3.Text = "3:Table title";
            //
            // tabControl31
            //
            tabControl31.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl31.Controls.Add(tabPage311);
            tabControl31.Controls.Add(tabPage312);
            tabControl31.Controls.Add(tabPage313);
            tabControl31.Controls.Add(tabPage314);
            tabControl31.Controls.Add(tabPage315);
            tabControl31.Location = new Point(6, 22);
            tabControl31.Name = "tabControl31";
            tabControl31.SelectedIndex = 0;
            tabControl31.Size = new Size(308, 372);
            tabControl31.TabIndex = 32;
            //
            // tabPage311
            //
            tabPage311.Controls.Add(dataGridView311);
            tabPage311.Location = new Point(4, 24);
            tabPage311.Name = "tabPage311";
            tabPage311.Padding = new Padding(3);
            tabPage311.Size = new Size(300, 344);
            tabPage311.TabIndex = 0;
            tabPage311.Text = "Page1";
            tabPage311.UseVisualStyleBackColor = true;
            //
            // dataGridView311
            //
            dataGridView311.AllowUserToAddRows = false;
            dataGridView311.AllowUserToDeleteRows = false;
            dataGridView311.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView311.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView311.Location = new Point(3, 3);
            dataGridView311.Name = "dataGridView311";
            dataGridView311.RowHeadersVisible = false;
            dataGridView311.RowTemplate.Height = 21;
            dataGridView311.Size = new Size(294, 372);
            dataGridView311.TabIndex = 31;
            //
            // tabPage312
            //
            tabPage312.Controls.Add(dataGridView312);
            tabPage312.Location = new Point(4, 24);
            tabPage312.Name = "tabPage312";
            tabPage312.Padding = new Padding(3);
            tabPage312.Size = new Size(300, 344);
            tabPage312.TabIndex = 1;
            tabPage312.Text = "Page2";
            tabPage312.UseVisualStyleBackColor = true;
            //
            // dataGridView312
            //
            dataGridView312.AllowUserToAddRows = false;
            dataGridView312.AllowUserToDeleteRows = false;
            dataGridView312.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView312.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView312.Location = new Point(3, 3);
            dataGridView312.Name = "dataGridView312";
            dataGridView312.RowHeadersVisible = false;
            dataGridView312.RowTemplate.Height = 21;
            dataGridView312.Size = new Size(294, 372);
            dataGridView312.TabIndex = 23;
            //
            // tabPage313
            //
            tabPage313.Controls.Add(dataGridView313);
            tabPage313.Location = new Point(4, 24);
            tabPage313.Name = "tabPage313";
            tabPage313.Size = new Size(300, 344);
            tabPage313.TabIndex = 2;
            tabPage313.Text = "Page3";
            tabPage313.UseVisualStyleBackColor = true;
            //
            // dataGridView313
            //
            dataGridView313.AllowUserToAddRows = false;
            dataGridView313.AllowUserToDeleteRows = false;
            dataGridView313.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView313.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView313.Location = new Point(3, 3);
            dataGridView313.Name = "dataGridView313";
            dataGridView313.RowHeadersVisible = false;
            dataGridView313.RowTemplate.Height = 21;
            dataGridView313.Size = new Size(294, 372);
            dataGridView313.TabIndex = 33;
            //
            // tabPage314
            //
            tabPage314.Controls.Add(dataGridView314);
            tabPage314.Location = new Point(4, 24);
            tabPage314.Name = "tabPage314";
            tabPage314.Size = new Size(300, 344);
            tabPage314.TabIndex = 3;
            tabPage314.Text = "Page4";
            tabPage314.UseVisualStyleBackColor = true;
            //
            // dataGridView314
            //
            dataGridView314.AllowUserToAddRows = false;
            dataGridView314.AllowUserToDeleteRows = false;
            dataGridView314.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView314.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView314.Location = new Point(3, 3);
            dataGridView314.Name = "dataGridView314";
            dataGridView314.RowHeadersVisible = false;
            dataGridView314.RowTemplate.Height = 21;
            dataGridView314.Size = new Size(294, 372);
            dataGridView314.TabIndex = 34;
            //
            // tabPage315
            //
            tabPage315.Controls.Add(dataGridView315);
            tabPage315.Location = new Point(4, 24);
            tabPage315.Name = "tabPage315";
            tabPage315.Size = new Size(300, 344);
            tabPage315.TabIndex = 4;
            tabPage315.Text = "Page5";
            tabPage315.UseVisualStyleBackColor = true;
            //
            // dataGridView315
            //
            dataGridView315.AllowUserToAddRows = false;
            dataGridView315.AllowUserToDeleteRows = false;
            dataGridView315.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView315.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView315.Location = new Point(3, 3);
            dataGridView315.Name = "dataGridView315";
            dataGridView315.RowHeadersVisible = false;
            dataGridView315.RowTemplate.Height = 21;
            dataGridView315.Size = new Size(294, 372);
            dataGridView315.TabIndex = 35;
            //
            // groupBox2
            //
            groupBox2.Controls.Add(dataGridView21);
            groupBox2.Location = new Point(3, 220);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(320, 205);
            groupBox2.TabIndex = 25;
            groupBox2.TabStop = false;
            groupBox2.Text = "2:Page title";
            //
            // dataGridView21
            //
            dataGridView21.AllowUserToAddRows = false;
            dataGridView21.AllowUserToDeleteRows = false;
            dataGridView21.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView21.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView21.Location = new Point(6, 22);
            dataGridView21.Name = "dataGridView21";
            dataGridView21.RowHeadersVisible = false;
            dataGridView21.RowTemplate.Height = 21;
            dataGridView21.Size = new Size(308, 177);
            dataGridView21.TabIndex = 21;
            //
            // groupBox1
            //
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(label11);
            groupBox1.Controls.Add(comboBox11);
            groupBox1.Controls.Add(textBox11);
            groupBox1.Controls.Add(checkBox11);
            groupBox1.Controls.Add(button11);
            groupBox1.Controls.Add(textBox12);
            groupBox1.Location = new Point(3, 5);
            groupBox1.Margin = new Padding(3, 5, 3, 5);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(3, 5, 3, 5);
            groupBox1.Size = new Size(970, 207);
            groupBox1.TabIndex = 24;
            groupBox1.TabStop = false;
            groupBox1.Text = "1:Report format";
            //
            // label11
            //
            label11.AutoSize = true;
            label11.Location = new Point(6, 21);
            label11.Name = "label11";
            label11.Size = new Size(90, 15);
            label11.TabIndex = 0;
            label11.Text = "Report format";
            //
            // comboBox11
            //
            comboBox11.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox11.FormattingEnabled = true;
            comboBox11.Items.AddRange(new object[] {
            "Standard report",
            "Custom report"});
            comboBox11.Location = new Point(6, 39);
            comboBox11.Name = "comboBox11";
            comboBox11.Size = new Size(187, 23);
            comboBox11.TabIndex = 11;
            //
            // textBox11
            //
            textBox11.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBox11.BorderStyle = BorderStyle.None;
            textBox11.Location = new Point(199, 24);
            textBox11.Multiline = true;
            textBox11.Name = "textBox11";
            textBox11.ReadOnly = true;
            textBox11.Size = new Size(765, 142);
            textBox11.TabIndex = 0;
            textBox11.TabStop = false;
            //
            // checkBox11
            //
            checkBox11.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            checkBox11.AutoSize = true;
            checkBox11.Location = new Point(6, 147);
            checkBox11.Name = "checkBox11";
            checkBox11.Size = new Size(129, 19);
            checkBox11.TabIndex = 12;
            checkBox11.Text = "Enable format file";
            checkBox11.UseVisualStyleBackColor = true;
            //
            // button11
            //
            button11.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button11.Location = new Point(6, 173);
            button11.Name = "button11";
            button11.Size = new Size(100, 23);
            button11.TabIndex = 13;
            button11.Text = "Select file";
            button11.UseVisualStyleBackColor = true;
            button11.Click += new EventHandler(button11_Click);
            //
            // textBox12
            //
            textBox12.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBox12.Location = new Point(112, 174);
            textBox12.Margin = new Padding(3, 5, 3, 5);
            textBox12.Name = "textBox12";
            textBox12.ReadOnly = true;
            textBox12.ScrollBars = ScrollBars.Both;
            textBox12.Size = new Size(852, 23);
            textBox12.TabIndex = 0;
            textBox12.TabStop = false;
            //
            // tabPageGA
            //
            tabPageGA.Controls.Add(groupBoxGA);
            tabPageGA.Location = new Point(4, 24);
            tabPageGA.Margin = new Padding(3, 4, 3, 4);
            tabPageGA.Name = "tabPageGA";
            tabPageGA.Padding = new Padding(3, 4, 3, 4);
            tabPageGA.Size = new Size(976, 646);
            tabPageGA.TabIndex = 0;
            tabPageGA.Text = "tabPageGA";
            tabPageGA.UseVisualStyleBackColor = true;
            //
            // groupBoxGA
            //
            groupBoxGA.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxGA.Controls.Add(dataGridViewGA);
            groupBoxGA.Location = new Point(3, 3);
            groupBoxGA.Name = "groupBoxGA";
            groupBoxGA.Size = new Size(967, 655);
            groupBoxGA.TabIndex = 32;
            groupBoxGA.TabStop = false;
            groupBoxGA.Text = "GA";
            //
            // dataGridViewGA
            //
            dataGridViewGA.AllowUserToAddRows = false;
            dataGridViewGA.AllowUserToDeleteRows = false;
            dataGridViewGA.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewGA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewGA.Location = new Point(6, 24);
            dataGridViewGA.Margin = new Padding(3, 5, 3, 5);
            dataGridViewGA.Name = "dataGridViewGA";
            dataGridViewGA.RowHeadersVisible = false;
            dataGridViewGA.RowTemplate.Height = 21;
            dataGridViewGA.Size = new Size(955, 610);
            dataGridViewGA.TabIndex = 31;
            dataGridViewGA.CellEndEdit += new DataGridViewCellEventHandler(dataGridView_CellEndEdit);
            dataGridViewGA.KeyDown += new KeyEventHandler(dataGridView_KeyDown);
            //
            // tabPageGB
            //
            tabPageGB.Controls.Add(groupBoxGB2);
            tabPageGB.Controls.Add(groupBoxGB1);
            tabPageGB.Location = new Point(4, 24);
            tabPageGB.Margin = new Padding(3, 4, 3, 4);
            tabPageGB.Name = "tabPageGB";
            tabPageGB.Padding = new Padding(3, 4, 3, 4);
            tabPageGB.Size = new Size(976, 646);
            tabPageGB.TabIndex = 1;
            tabPageGB.Text = "tabPageGB";
            tabPageGB.UseVisualStyleBackColor = true;
            //
            // groupBoxGB2
            //
            groupBoxGB2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxGB2.Controls.Add(dataGridViewGB2);
            groupBoxGB2.Location = new Point(3, 335);
            groupBoxGB2.Name = "groupBoxGB2";
            groupBoxGB2.Size = new Size(967, 308);
            groupBoxGB2.TabIndex = 35;
            groupBoxGB2.TabStop = false;
            groupBoxGB2.Text = "GB2";
            //
            // dataGridViewGB2
            //
            dataGridViewGB2.AllowUserToAddRows = false;
            dataGridViewGB2.AllowUserToDeleteRows = false;
            dataGridViewGB2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewGB2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewGB2.Location = new Point(6, 24);
            dataGridViewGB2.Margin = new Padding(3, 5, 3, 5);
            dataGridViewGB2.Name = "dataGridViewGB2";
            dataGridViewGB2.RowHeadersVisible = false;
            dataGridViewGB2.RowTemplate.Height = 21;
            dataGridViewGB2.Size = new Size(955, 276);
            dataGridViewGB2.TabIndex = 33;
            dataGridViewGB2.CellEndEdit += new DataGridViewCellEventHandler(dataGridView_CellEndEdit);
            dataGridViewGB2.KeyDown += new KeyEventHandler(dataGridView_KeyDown);
            //
            // groupBoxGB1
            //
            groupBoxGB1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxGB1.Controls.Add(dataGridViewGB1);
            groupBoxGB1.Location = new Point(3, 3);
            groupBoxGB1.Name = "groupBoxGB1";
            groupBoxGB1.Size = new Size(967, 326);
            groupBoxGB1.TabIndex = 34;
            groupBoxGB1.TabStop = false;
            groupBoxGB1.Text = "GB1";
            //
            // dataGridViewGB1
            //
            dataGridViewGB1.AllowUserToAddRows = false;
            dataGridViewGB1.AllowUserToDeleteRows = false;
            dataGridViewGB1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewGB1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewGB1.Location = new Point(6, 24);
            dataGridViewGB1.Margin = new Padding(3, 5, 3, 5);
            dataGridViewGB1.Name = "dataGridViewGB1";
            dataGridViewGB1.RowHeadersVisible = false;
            dataGridViewGB1.RowTemplate.Height = 21;
            dataGridViewGB1.Size = new Size(958, 294);
            dataGridViewGB1.TabIndex = 32;
            dataGridViewGB1.CellEndEdit += new DataGridViewCellEventHandler(dataGridView_CellEndEdit);
            dataGridViewGB1.KeyDown += new KeyEventHandler(dataGridView_KeyDown);
            //
            // tabPageGC
            //
            tabPageGC.Controls.Add(groupBoxGC2);
            tabPageGC.Controls.Add(groupBoxGC1);
            tabPageGC.Location = new Point(4, 24);
            tabPageGC.Margin = new Padding(3, 4, 3, 4);
            tabPageGC.Name = "tabPageGC";
            tabPageGC.Size = new Size(976, 646);
            tabPageGC.TabIndex = 2;
            tabPageGC.Text = "tabPageGC";
            tabPageGC.UseVisualStyleBackColor = true;
            //
            // groupBoxGC2
            //
            groupBoxGC2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxGC2.Controls.Add(dataGridViewGC2);
            groupBoxGC2.Location = new Point(3, 122);
            groupBoxGC2.Name = "groupBoxGC2";
            groupBoxGC2.Size = new Size(970, 521);
            groupBoxGC2.TabIndex = 35;
            groupBoxGC2.TabStop = false;
            groupBoxGC2.Text = "GC2";
            //
            // dataGridViewGC2
            //
            dataGridViewGC2.AllowUserToAddRows = false;
            dataGridViewGC2.AllowUserToDeleteRows = false;
            dataGridViewGC2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewGC2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewGC2.Location = new Point(6, 24);
            dataGridViewGC2.Margin = new Padding(3, 5, 3, 5);
            dataGridViewGC2.Name = "dataGridViewGC2";
            dataGridViewGC2.RowHeadersVisible = false;
            dataGridViewGC2.RowTemplate.Height = 21;
            dataGridViewGC2.Size = new Size(958, 489);
            dataGridViewGC2.TabIndex = 33;
            dataGridViewGC2.CellEndEdit += new DataGridViewCellEventHandler(dataGridView_CellEndEdit);
            dataGridViewGC2.KeyDown += new KeyEventHandler(dataGridView_KeyDown);
            //
            // groupBoxGC1
            //
            groupBoxGC1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxGC1.Controls.Add(dataGridViewGC1);
            groupBoxGC1.Location = new Point(3, 3);
            groupBoxGC1.Name = "groupBoxGC1";
            groupBoxGC1.Size = new Size(970, 113);
            groupBoxGC1.TabIndex = 34;
            groupBoxGC1.TabStop = false;
            groupBoxGC1.Text = "GC1";
            //
            // dataGridViewGC1
            //
            dataGridViewGC1.AllowUserToAddRows = false;
            dataGridViewGC1.AllowUserToDeleteRows = false;
            dataGridViewGC1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewGC1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewGC1.Location = new Point(6, 24);
            dataGridViewGC1.Margin = new Padding(3, 5, 3, 5);
            dataGridViewGC1.Name = "dataGridViewGC1";
            dataGridViewGC1.RowHeadersVisible = false;
            dataGridViewGC1.RowTemplate.Height = 21;
            dataGridViewGC1.Size = new Size(958, 81);
            dataGridViewGC1.TabIndex = 33;
            dataGridViewGC1.CellEndEdit += new DataGridViewCellEventHandler(dataGridView_CellEndEdit);
            dataGridViewGC1.KeyDown += new KeyEventHandler(dataGridView_KeyDown);
            //
            // tabPageGD
            //
            tabPageGD.Controls.Add(groupBoxGD);
            tabPageGD.Location = new Point(4, 24);
            tabPageGD.Margin = new Padding(3, 4, 3, 4);
            tabPageGD.Name = "tabPageGD";
            tabPageGD.Size = new Size(976, 646);
            tabPageGD.TabIndex = 3;
            tabPageGD.Text = "tabPageGD";
            tabPageGD.UseVisualStyleBackColor = true;
            //
            // groupBoxGD
            //
            groupBoxGD.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxGD.Controls.Add(dataGridViewGD);
            groupBoxGD.Location = new Point(3, 3);
            groupBoxGD.Name = "groupBoxGD";
            groupBoxGD.Size = new Size(970, 655);
            groupBoxGD.TabIndex = 35;
            groupBoxGD.TabStop = false;
            groupBoxGD.Text = "GD";
            //
            // dataGridViewGD
            //
            dataGridViewGD.AllowUserToAddRows = false;
            dataGridViewGD.AllowUserToDeleteRows = false;
            dataGridViewGD.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewGD.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewGD.Location = new Point(6, 24);
            dataGridViewGD.Margin = new Padding(3, 5, 3, 5);
            dataGridViewGD.Name = "dataGridViewGD";
            dataGridViewGD.RowHeadersVisible = false;
            dataGridViewGD.RowTemplate.Height = 21;
            dataGridViewGD.Size = new Size(958, 614);
            dataGridViewGD.TabIndex = 34;
            dataGridViewGD.CellEndEdit += new DataGridViewCellEventHandler(dataGridView_CellEndEdit);
            dataGridViewGD.KeyDown += new KeyEventHandler(dataGridView_KeyDown);
            //
            // tabPageGE
            //
            tabPageGE.Controls.Add(groupBoxGE);
            tabPageGE.Location = new Point(4, 24);
            tabPageGE.Name = "tabPageGE";
            tabPageGE.Size = new Size(976, 646);
            tabPageGE.TabIndex = 4;
            tabPageGE.Text = "tabPageGE";
            tabPageGE.UseVisualStyleBackColor = true;
            //
            // groupBoxGE
            //
            groupBoxGE.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxGE.Controls.Add(dataGridViewGE);
            groupBoxGE.Location = new Point(3, 3);
            groupBoxGE.Name = "groupBoxGE";
            groupBoxGE.Size = new Size(970, 640);
            groupBoxGE.TabIndex = 36;
            groupBoxGE.TabStop = false;
            groupBoxGE.Text = "GE";
            //
            // dataGridViewGE
            //
            dataGridViewGE.AllowUserToAddRows = false;
            dataGridViewGE.AllowUserToDeleteRows = false;
            dataGridViewGE.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewGE.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewGE.Location = new Point(6, 24);
            dataGridViewGE.Margin = new Padding(3, 5, 3, 5);
            dataGridViewGE.Name = "dataGridViewGE";
            dataGridViewGE.RowHeadersVisible = false;
            dataGridViewGE.RowTemplate.Height = 21;
            dataGridViewGE.Size = new Size(958, 608);
            dataGridViewGE.TabIndex = 34;
            dataGridViewGE.CellEndEdit += new DataGridViewCellEventHandler(dataGridView_CellEndEdit);
            dataGridViewGE.KeyDown += new KeyEventHandler(dataGridView_KeyDown);
            //
            // buttonClose
            //
            buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonClose.Location = new Point(876, 711);
            buttonClose.Margin = new Padding(3, 5, 3, 5);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(120, 23);
            buttonClose.TabIndex = 94;
            buttonClose.Text = "Close(&C)";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += new EventHandler(closeCToolStripMenuItem_Click);
            //
            // buttonSave
            //
            buttonSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonSave.Location = new Point(750, 711);
            buttonSave.Margin = new Padding(3, 5, 3, 5);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(120, 23);
            buttonSave.TabIndex = 93;
            buttonSave.Text = "Save(&S)";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += new EventHandler(saveSToolStripMenuItem_Click);
            //
            // buttonLoadAs
            //
            buttonLoadAs.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonLoadAs.Location = new Point(498, 711);
            buttonLoadAs.Margin = new Padding(3, 5, 3, 5);
            buttonLoadAs.Name = "buttonLoadAs";
            buttonLoadAs.Size = new Size(120, 23);
            buttonLoadAs.TabIndex = 91;
            buttonLoadAs.Text = "Load(&L)";
            buttonLoadAs.UseVisualStyleBackColor = true;
            buttonLoadAs.Click += new EventHandler(loadLToolStripMenuItem_Click);
            //
            // buttonSaveAs
            //
            buttonSaveAs.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonSaveAs.Location = new Point(624, 711);
            buttonSaveAs.Margin = new Padding(3, 5, 3, 5);
            buttonSaveAs.Name = "buttonSaveAs";
            buttonSaveAs.Size = new Size(120, 23);
            buttonSaveAs.TabIndex = 92;
            buttonSaveAs.Text = "SaveAs(&A)";
            buttonSaveAs.UseVisualStyleBackColor = true;
            buttonSaveAs.Click += new EventHandler(saveAsAToolStripMenuItem_Click);
            //
            // menuStrip1
            //
            menuStrip1.Items.AddRange(new ToolStripItem[] {
            fileFToolStripMenuItem});
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(1008, 24);
            menuStrip1.TabIndex = 42;
            menuStrip1.Text = "menuStrip1";
            //
            // fileFToolStripMenuItem
            //
            fileFToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            loadLToolStripMenuItem,
            saveAsAToolStripMenuItem,
            saveSToolStripMenuItem,
            toolStripSeparator2,
            resetToolStripMenuItem,
            toolStripSeparator1,
            closeCToolStripMenuItem});
            fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            fileFToolStripMenuItem.Size = new Size(51, 20);
            fileFToolStripMenuItem.Text = "File(&F)";
            //
            // loadLToolStripMenuItem
            //
            loadLToolStripMenuItem.Name = "loadLToolStripMenuItem";
            loadLToolStripMenuItem.Size = new Size(127, 22);
            loadLToolStripMenuItem.Text = "Load(&L)";
            loadLToolStripMenuItem.Click += new EventHandler(loadLToolStripMenuItem_Click);
            //
            // saveAsAToolStripMenuItem
            //
            saveAsAToolStripMenuItem.Name = "saveAsAToolStripMenuItem";
            saveAsAToolStripMenuItem.Size = new Size(127, 22);
            saveAsAToolStripMenuItem.Text = "SaveAs(&A)";
            saveAsAToolStripMenuItem.Click += new EventHandler(saveAsAToolStripMenuItem_Click);
            //
            // saveSToolStripMenuItem
            //
            saveSToolStripMenuItem.Name = "saveSToolStripMenuItem";
            saveSToolStripMenuItem.Size = new Size(127, 22);
            saveSToolStripMenuItem.Text = "Save(&S)";
            saveSToolStripMenuItem.Click += new EventHandler(saveSToolStripMenuItem_Click);
            //
            // toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(124, 6);
            //
            // resetToolStripMenuItem
            //
            resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            resetToolStripMenuItem.Size = new Size(127, 22);
            resetToolStripMenuItem.Text = "Reset";
            resetToolStripMenuItem.Click += new EventHandler(resetToolStripMenuItem_Click);
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(124, 6);
            //
            // closeCToolStripMenuItem
            //
            closeCToolStripMenuItem.Name = "closeCToolStripMenuItem";
            closeCToolStripMenuItem.Size = new Size(127, 22);
            closeCToolStripMenuItem.Text = "Close(&C)";
            closeCToolStripMenuItem.Click += new EventHandler(closeCToolStripMenuItem_Click);
            //
            // statusStrip1
            //
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripStatusLabel1});
            statusStrip1.Location = new Point(0, 739);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(1008, 22);
            statusStrip1.TabIndex = 43;
            statusStrip1.Text = "statusStrip1";
            //
            // toolStripStatusLabel1
            //
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(118, 17);
            toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            //
            // timer1
            //
            timer1.Tick += new EventHandler(timer1_Tick);
            //
            // FormGeneralItem
            //
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1008, 761);
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
            Controls.Add(buttonLoadAs);
            Controls.Add(buttonSaveAs);
            Controls.Add(tabControl11);
            Controls.Add(buttonClose);
            Controls.Add(buttonSave);
            Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Margin = new Padding(3, 4, 3, 4);
            Name = "FormGeneralItem";
            Text = "General item";
            Shown += new EventHandler(FormGeneralItem_Shown);
            tabControl11.ResumeLayout(false);
            tabPageBasic.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            tabControl31.ResumeLayout(false);
            tabPage311.ResumeLayout(false);
            ((ISupportInitialize)(dataGridView311)).EndInit();
            tabPage312.ResumeLayout(false);
            ((ISupportInitialize)(dataGridView312)).EndInit();
            tabPage313.ResumeLayout(false);
            ((ISupportInitialize)(dataGridView313)).EndInit();
            tabPage314.ResumeLayout(false);
            ((ISupportInitialize)(dataGridView314)).EndInit();
            tabPage315.ResumeLayout(false);
            ((ISupportInitialize)(dataGridView315)).EndInit();
            groupBox2.ResumeLayout(false);
            ((ISupportInitialize)(dataGridView21)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabPageGA.ResumeLayout(false);
            groupBoxGA.ResumeLayout(false);
            ((ISupportInitialize)(dataGridViewGA)).EndInit();
            tabPageGB.ResumeLayout(false);
            groupBoxGB2.ResumeLayout(false);
            ((ISupportInitialize)(dataGridViewGB2)).EndInit();
            groupBoxGB1.ResumeLayout(false);
            ((ISupportInitialize)(dataGridViewGB1)).EndInit();
            tabPageGC.ResumeLayout(false);
            groupBoxGC2.ResumeLayout(false);
            ((ISupportInitialize)(dataGridViewGC2)).EndInit();
            groupBoxGC1.ResumeLayout(false);
            ((ISupportInitialize)(dataGridViewGC1)).EndInit();
            tabPageGD.ResumeLayout(false);
            groupBoxGD.ResumeLayout(false);
            ((ISupportInitialize)(dataGridViewGD)).EndInit();
            tabPageGE.ResumeLayout(false);
            groupBoxGE.ResumeLayout(false);
            ((ISupportInitialize)(dataGridViewGE)).EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Holds six pages in the order Basic, GA, GB, GC, GD, GE; the ItemPageList casts index
        /// into this order.
        /// </summary>
        private TabControl tabControl11;
        private TabPage tabPageGA;
        private DataGridView dataGridViewGA;
        private TabPage tabPageGB;
        private DataGridView dataGridViewGB1;
        private TabPage tabPageGC;
        private DataGridView dataGridViewGC1;
        private TabPage tabPageGD;
        private DataGridView dataGridViewGD;
        private Button buttonClose;
        private Button buttonSave;
        private DataGridView dataGridViewGB2;
        private GroupBox groupBoxGA;
        private GroupBox groupBoxGB2;
        private GroupBox groupBoxGB1;
        private GroupBox groupBoxGC1;
        private GroupBox groupBoxGD;
        private TabPage tabPageGE;
        private GroupBox groupBoxGE;
        private DataGridView dataGridViewGE;
        private GroupBox groupBoxGC2;
        private DataGridView dataGridViewGC2;
        private Button buttonLoadAs;
        private Button buttonSaveAs;
        private TabPage tabPageBasic;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileFToolStripMenuItem;
        private ToolStripMenuItem loadLToolStripMenuItem;
        private ToolStripMenuItem saveSToolStripMenuItem;
        private ToolStripMenuItem saveAsAToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem closeCToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private GroupBox groupBox3;
        /// <summary>
        /// Holds the five table-title pages whose grids make up TabPageDataGridViewList.
        /// </summary>
        private TabControl tabControl31;
        private TabPage tabPage311;
        private DataGridView dataGridView311;
        private TabPage tabPage313;
        private DataGridView dataGridView313;
        private TabPage tabPage314;
        private DataGridView dataGridView314;
        private TabPage tabPage315;
        private DataGridView dataGridView315;
        private GroupBox groupBox2;
        private DataGridView dataGridView21;
        private GroupBox groupBox1;
        private CheckBox checkBox11;
        private Button button11;
        private TextBox textBox12;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem resetToolStripMenuItem;
        private TabPage tabPage312;
        private DataGridView dataGridView312;
        private TextBox textBox11;
        private Label label11;
        private ComboBox comboBox11;
        /// <summary>
        /// Created with the components container, so Dispose releases it along with the container.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
     }
}
