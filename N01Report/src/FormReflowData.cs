/*
 * Editing window for the reflow-mode report settings in a CReflowXml: a basic-settings page plus
 * nine tabs of DataGridViews, each filled from one item group by CDataTool.UpdateData. UpdateView
 * copies the model into the grids, and UpdateSettingData copies the grids back, reporting whether
 * anything changed. Save, save-as and the equipment dialog all call UpdateSettingData first.
 * CellEndEdit handlers keep the equipment grids (RB1 row 15, RB2 rows 0–2) matched to the
 * set-point grids (RC1, RC2) for the recipe in RB1 row 14. The window stays minimized while grids
 * fill, and AutoResizeCell restores it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace N01Report
{
    public class FormReflowData : Form
    {
        private IContainer components;

        /// <summary>
        /// Its pages are indexed by the order they are added in InitializeComponent: 0 basic, then
        /// RA through RI at 1–9. UpdateFrame and AutoResizeCell both rely on this order, not on
        /// each page's TabIndex.
        /// </summary>
        private TabControl tabControl11;

        private TabPage tabPageRA;

        private DataGridView dataGridViewRA;

        private TabPage tabPageRB;

        /// <summary>
        /// Column 4 holds the values; row 12 is read as the zone count, row 14 as the recipe
        /// number, and row 15 mirrors the current recipe's cell in dataGridViewRC1.
        /// </summary>
        private DataGridView dataGridViewRB1;

        private TabPage tabPageRC;

        private DataGridView dataGridViewRC1;

        private TabPage tabPageRD;

        private Button buttonClose;

        private Button buttonSave;

        private GroupBox groupBoxRA;

        private GroupBox groupBoxRB1;

        private GroupBox groupBoxRB2;

        /// <summary>
        /// Rows 0–2 mirror the three-row block of dataGridViewRC2 that belongs to the current
        /// recipe, one column per zone starting at column 4.
        /// </summary>
        private DataGridView dataGridViewRB2;

        private GroupBox groupBoxRC1;

        private GroupBox groupBoxRD;

        private DataGridView dataGridViewRD;

        private TabPage tabPageRF;

        private GroupBox groupBoxRF1;

        private DataGridView dataGridViewRF1;

        private TabPage tabPageRI;

        private GroupBox groupBoxRI;

        private DataGridView dataGridViewRI;

        private Button buttonMachine;

        private GroupBox groupBoxRC2;

        private DataGridView dataGridViewRC2;

        private Button buttonLoadAs;

        private Button buttonSaveAs;

        private MenuStrip menuStrip1;

        private ToolStripMenuItem fileFToolStripMenuItem;

        private ToolStripMenuItem loadLToolStripMenuItem;

        private ToolStripMenuItem saveSToolStripMenuItem;

        private ToolStripMenuItem saveAsAToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem closeCToolStripMenuItem;

        private ToolStripMenuItem detailDToolStripMenuItem;

        private StatusStrip statusStrip1;

        private ToolStripStatusLabel toolStripStatusLabel1;

        private ToolStripSeparator toolStripSeparator2;

        private ToolStripMenuItem resetToolStripMenuItem;

        /// <summary>
        /// Used as a one-shot delay after a reset, so AutoResizeCell runs once the reloaded grids
        /// are in place; the Shown event does not fire a second time.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        private TabPage tabPageRG;

        private GroupBox groupBoxRF2;

        private DataGridView dataGridViewRF2;

        private GroupBox groupBoxRG2;

        private DataGridView dataGridViewRG2;

        private GroupBox groupBoxRG1;

        private DataGridView dataGridViewRG1;

        private TabPage tabPageBasic;

        private GroupBox groupBox1;

        private DataGridView dataGridView11;

        private GroupBox groupBox2;

        private Label label212;

        private Label label211;

        private Label labelOk;

        private Label labelNg;

        private CheckBox checkBox23;

        private CheckBox checkBox22;

        private CheckBox checkBox21;

        private TabPage tabPageRE;

        private TabPage tabPageRH;

        private GroupBox groupBoxRE3;

        private DataGridView dataGridViewRE3;

        private GroupBox groupBoxRE1;

        private DataGridView dataGridViewRE1;

        private GroupBox groupBoxRE2;

        private DataGridView dataGridViewRE2;

        private GroupBox groupBoxRH;

        private DataGridView dataGridViewRH;

        private ToolStripMenuItem equipmentEToolStripMenuItem;

        private GroupBox groupBox21;

        /// <summary>
        /// Owner of the project file and its load, save and reset operations; it also receives the
        /// changed flag that this window sets.
        /// </summary>
        private CNwsReport NwsReport { get; set; }

        /// <summary>
        /// Cached in the constructor from NwsReport; every grid is read from and written back into
        /// this object.
        /// </summary>
        private CReflowXml ReflowFileXml { get; set; }

        /// <summary>
        /// Window state saved just before the form is minimized for filling, and restored at the
        /// end of AutoResizeCell.
        /// </summary>
        private FormWindowState LastWindowState { get; set; }

        /// <summary>
        /// Preview-only indicate-mark settings changed by the three check boxes. The saved settings
        /// change only when UpdateSettingData compares the boxes with the model.
        /// </summary>
        private CItemTool.CIndicateMark IndicateMarkSample { get; set; }

        /// <summary>
        /// The order matters. InitializeComponent must create the controls before their texts are
        /// replaced by localized strings, and the window is minimized before UpdateView fills the
        /// grids. The sample mark is built before UpdateView because setting the check boxes there
        /// raises their CheckedChanged handlers, which write into it.
        /// </summary>
        public FormReflowData(CNwsReport nwsReport)
        {
            this.InitializeComponent();
            this.NwsReport = nwsReport;
            this.fileFToolStripMenuItem.Text = CText2.TextResource.MenuFile;
            this.ReflowFileXml = this.NwsReport.ReflowFileXml;
            this.detailDToolStripMenuItem.Text = CText2.TextResource.EquipmentDetail;
            // The same localized string goes to the menu item and its matching button. Each button
            // is wired to the same Click handler as its menu item.
            this.equipmentEToolStripMenuItem.Text = (this.buttonMachine.Text = CText2.TextResource.ButtonMachineInformation);
            this.loadLToolStripMenuItem.Text = (this.buttonLoadAs.Text = CText2.TextResource.ButtonLoad);
            this.saveAsAToolStripMenuItem.Text = (this.buttonSaveAs.Text = CText2.TextResource.ButtonSaveAs);
            this.saveSToolStripMenuItem.Text = (this.buttonSave.Text = CText2.TextResource.ButtonSaveAndClose);
            this.resetToolStripMenuItem.Text = CText2.TextResource.ResetReportSetting;
            this.closeCToolStripMenuItem.Text = (this.buttonClose.Text = CText2.TextResource.ButtonClose);
            this.toolStripStatusLabel1.Text = CText2.TextStatus.DataSetting;
            this.groupBox1.Text = "1:" + CText2.TextReportSettingItem.BaseSetting.ChannelText;
            this.groupBox2.Text = "2:" + CText2.TextReportSettingItem.BaseSetting.ResultIndicateMark;
            this.checkBox21.Text = "1)" + CText2.TextReportSettingItem.BaseSetting.RedCharacter;
            this.checkBox22.Text = "2)" + CText2.TextReportSettingItem.BaseSetting.BoldCharacter;
            this.checkBox23.Text = "3)" + CText2.TextReportSettingItem.BaseSetting.AddMark;
            this.groupBox21.Text = CText2.TextReportSettingItem.BaseSetting.Example;
            this.LastWindowState = base.WindowState;
            base.WindowState = FormWindowState.Minimized;
            this.IndicateMarkSample = new CItemTool.CIndicateMark(this.ReflowFileXml.BaseSetting.IndicateMark);
            // UpdateFrame and UpdateTitleText only set captions; UpdateView does the data load and
            // must come after the sample mark exists.
            this.UpdateFrame();
            this.UpdateTitleText();
            this.UpdateView();
        }

        /// <summary>
        /// Sets tab captions by fixed page index and group-box captions from fixed entries of each
        /// item-group list. Each list must hold at least as many groups as are indexed here, for
        /// example three in Judge1ResultRE.
        /// </summary>
        private void UpdateFrame()
        {
            this.tabControl11.TabPages[0].Text = CText2.TextReportSettingItem.TabControl.ReportInformation;
            this.tabControl11.TabPages[1].Text = "A. " + CText2.TextReportSettingItem.TabControl.MeasureInformation;
            this.groupBoxRA.Text = "1:" + this.NwsReport.ReflowFileXml.ItemGroupList.MeasureInformationRA[0].Title;
            this.tabControl11.TabPages[2].Text = "B. " + CText2.TextReportSettingItem.TabControl.EquipmentInformation;
            this.groupBoxRB1.Text = "1:" + this.NwsReport.ReflowFileXml.ItemGroupList.EquipmentInformationRB[0].Title;
            this.groupBoxRB2.Text = "2:" + this.NwsReport.ReflowFileXml.ItemGroupList.EquipmentInformationRB[1].Title;
            this.tabControl11.TabPages[3].Text = "C. " + CText2.TextReportSettingItem.TabControl.SetPoint;
            this.groupBoxRC1.Text = "1:" + this.NwsReport.ReflowFileXml.ItemGroupList.SetPointRC[0].Title;
            this.groupBoxRC2.Text = "2:" + this.NwsReport.ReflowFileXml.ItemGroupList.SetPointRC[1].Title;
            this.tabControl11.TabPages[4].Text = "D. " + CText2.TextReportSettingItem.TabControl.BoardInformation;
            this.groupBoxRD.Text = "1:" + this.NwsReport.ReflowFileXml.ItemGroupList.BoardInformationRD[0].Title;
            this.tabControl11.TabPages[5].Text = "E. " + CText2.TextReportSettingItem.TabControl.Judge1Result;
            this.groupBoxRE1.Text = "1:" + this.NwsReport.ReflowFileXml.ItemGroupList.Judge1ResultRE[0].Title;
            this.groupBoxRE2.Text = "2:" + this.NwsReport.ReflowFileXml.ItemGroupList.Judge1ResultRE[1].Title;
            this.groupBoxRE3.Text = "3:" + this.NwsReport.ReflowFileXml.ItemGroupList.Judge1ResultRE[2].Title;
            // Tabs F and G show the same Judge1Condition label and are told apart only by the
            // appended "(1,4)" and "(2,3)".
            this.tabControl11.TabPages[6].Text = "F. " + CText2.TextReportSettingItem.TabControl.Judge1Condition + "(1,4)";
            this.groupBoxRF1.Text = "1:" + this.NwsReport.ReflowFileXml.ItemGroupList.Judge1ConditionRF[0].Title;
            this.groupBoxRF2.Text = "2:" + this.NwsReport.ReflowFileXml.ItemGroupList.Judge1ConditionRF[1].Title;
            this.tabControl11.TabPages[7].Text = "G. " + CText2.TextReportSettingItem.TabControl.Judge1Condition + "(2,3)";
            this.groupBoxRG1.Text = "1:" + this.NwsReport.ReflowFileXml.ItemGroupList.Judge1ConditionRG[0].Title;
            this.groupBoxRG2.Text = "2:" + this.NwsReport.ReflowFileXml.ItemGroupList.Judge1ConditionRG[1].Title;
            this.tabControl11.TabPages[8].Text = "H. " + CText2.TextReportSettingItem.TabControl.Judge2Result;
            this.groupBoxRH.Text = "1:" + this.NwsReport.ReflowFileXml.ItemGroupList.Judge2ResultRH[0].Title;
            this.tabControl11.TabPages[9].Text = "I. " + CText2.TextReportSettingItem.TabControl.Judge2Condition;
            this.groupBoxRI.Text = "1:" + this.NwsReport.ReflowFileXml.ItemGroupList.Judge2ConditionRI[0].Title;
        }

        /// <summary>
        /// The title joins two localized labels, the bracketed file name of the current project
        /// path, and the project name stored in the model. Load and save-as call it again after the
        /// path changes.
        /// </summary>
        private void UpdateTitleText()
        {
            base.Text = CText2.TextReportSettingItem.BaseSetting.ReflowMode + " " + CText2.TextReportSettingItem.BaseSetting.ReportData + " [" + System.IO.Path.GetFileName(this.NwsReport.ReportProjectFilePathAndName) + "] " + this.ReflowFileXml.BaseSetting.ReportProjectName;
        }

        /// <summary>
        /// Fills every grid from the model. The number passed to UpdateData differs per grid: 1 for
        /// single-value groups, 10 for RC1, 6 for the judge tables, and the zone count for RB2 and
        /// RC2.
        /// </summary>
        private void UpdateView()
        {
            this.checkBox21.Checked = this.ReflowFileXml.BaseSetting.IndicateMark.IsRedCharacter;
            this.checkBox22.Checked = this.ReflowFileXml.BaseSetting.IndicateMark.IsBoldCharacter;
            this.checkBox23.Checked = this.ReflowFileXml.BaseSetting.IndicateMark.IsAddMark;
            CItemTool.UpdateIndicateImageSample(this.labelOk, this.labelNg, this.ReflowFileXml.BaseSetting.IndicateMark);
            CItemTool.UpdateChannelText(this.dataGridView11, this.ReflowFileXml.BaseSetting.ChannelTextList);
            this.dataGridViewRA.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            CDataTool.UpdateData(this.dataGridViewRA, 1, this.ReflowFileXml.ItemGroupList.MeasureInformationRA[0]);
            // The DataGridView indexer takes column then row, so this locks column 4 of rows 3 and
            // 4. It has to follow UpdateData, which fills the cells being addressed.
            this.dataGridViewRA[4, 3].ReadOnly = true;
            this.dataGridViewRA[4, 3].Style.BackColor = Color.Gainsboro;
            this.dataGridViewRA[4, 4].ReadOnly = true;
            this.dataGridViewRA[4, 4].Style.BackColor = Color.Gainsboro;
            this.dataGridViewRB1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            CDataTool.UpdateData(this.dataGridViewRB1, 1, this.ReflowFileXml.ItemGroupList.EquipmentInformationRB[0]);
            // GetViewZoneCount reads RB1 row 12, so RB1 must be filled on the previous line before
            // RB2 and RC2 are sized from it.
            CDataTool.UpdateData(this.dataGridViewRB2, this.GetViewZoneCount(), this.ReflowFileXml.ItemGroupList.EquipmentInformationRB[1]);
            CDataTool.UpdateData(this.dataGridViewRC1, 10, this.ReflowFileXml.ItemGroupList.SetPointRC[0]);
            CDataTool.UpdateData(this.dataGridViewRC2, this.GetViewZoneCount(), this.ReflowFileXml.ItemGroupList.SetPointRC[1]);
            this.dataGridViewRD.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            CDataTool.UpdateData(this.dataGridViewRD, 1, this.ReflowFileXml.ItemGroupList.BoardInformationRD[0]);
            CDataTool.UpdateData(this.dataGridViewRE1, 1, this.ReflowFileXml.ItemGroupList.Judge1ResultRE[0]);
            CDataTool.UpdateData(this.dataGridViewRE2, 6, this.ReflowFileXml.ItemGroupList.Judge1ResultRE[1]);
            CDataTool.UpdateData(this.dataGridViewRE3, 6, this.ReflowFileXml.ItemGroupList.Judge1ResultRE[2]);
            CDataTool.UpdateData(this.dataGridViewRF1, 1, this.ReflowFileXml.ItemGroupList.Judge1ConditionRF[0]);
            CDataTool.UpdateData(this.dataGridViewRF2, 1, this.ReflowFileXml.ItemGroupList.Judge1ConditionRF[1]);
            CDataTool.UpdateData(this.dataGridViewRG1, 1, this.ReflowFileXml.ItemGroupList.Judge1ConditionRG[0]);
            CDataTool.UpdateData(this.dataGridViewRG2, 1, this.ReflowFileXml.ItemGroupList.Judge1ConditionRG[1]);
            CDataTool.UpdateData(this.dataGridViewRH, 6, this.ReflowFileXml.ItemGroupList.Judge2ResultRH[0]);
            CDataTool.UpdateData(this.dataGridViewRI, 6, this.ReflowFileXml.ItemGroupList.Judge2ConditionRI[0]);
            // Rebuilds RB2 once more with the zone count taken from the model rather than from the
            // grid.
            this.UpdateViewByZone();
        }

        private void UpdateViewByZone()
        {
            int zoneCount = this.ReflowFileXml.GetZoneCount();
            CDataTool.UpdateData(this.dataGridViewRB2, zoneCount, this.ReflowFileXml.ItemGroupList.EquipmentInformationRB[1]);
        }

        /// <summary>
        /// Copies the current recipe's cell from RC1 into RB1 row 15. RC1 keeps one column per
        /// recipe starting at column 4; recipe 3 reads column 6.
        /// </summary>
        private void UpdateViewSetPoint1ToEquipmentInformation1()
        {
            this.dataGridViewRB1.Rows[15].Cells[4].Value = this.dataGridViewRC1.Rows[0].Cells[4 + (this.GetViewRecipeNumber() - 1)].Value;
        }

        /// <summary>
        /// Copies the current recipe's three-row block of RC2 into RB2 rows 0–2. Each recipe owns
        /// rows 3·(recipe−1) to 3·(recipe−1)+2; recipe 3 reads rows 6, 7 and 8. With 5 zones,
        /// columns 4 to 8 are copied.
        /// </summary>
        private void UpdateViewSetPoint2ToEquipmentInformation2()
        {
            int num = 3 * (this.GetViewRecipeNumber() - 1);
            int viewZoneCount = this.GetViewZoneCount();
            for (int i = 0; i < viewZoneCount; i++)
            {
                this.dataGridViewRB2.Rows[0].Cells[4 + i].Value = this.dataGridViewRC2.Rows[num].Cells[4 + i].Value;
                this.dataGridViewRB2.Rows[1].Cells[4 + i].Value = this.dataGridViewRC2.Rows[1 + num].Cells[4 + i].Value;
                this.dataGridViewRB2.Rows[2].Cells[4 + i].Value = this.dataGridViewRC2.Rows[2 + num].Cells[4 + i].Value;
            }
        }

        /// <summary>
        /// Reverse of UpdateViewSetPoint1ToEquipmentInformation1: writes RB1 row 15 into the RC1
        /// column for the current recipe.
        /// </summary>
        private void UpdateViewEquipmentInformation1ToSetPoint1()
        {
            this.dataGridViewRC1.Rows[0].Cells[4 + (this.GetViewRecipeNumber() - 1)].Value = this.dataGridViewRB1.Rows[15].Cells[4].Value;
        }

        /// <summary>
        /// Reverse of UpdateViewSetPoint2ToEquipmentInformation2: writes RB2 rows 0–2 back into the
        /// current recipe's block of RC2, using the same row and column offsets.
        /// </summary>
        private void UpdateViewEquipmentInformation2ToSetPoint2()
        {
            int num = 3 * (this.GetViewRecipeNumber() - 1);
            int viewZoneCount = this.GetViewZoneCount();
            for (int i = 0; i < viewZoneCount; i++)
            {
                this.dataGridViewRC2.Rows[num].Cells[4 + i].Value = this.dataGridViewRB2.Rows[0].Cells[4 + i].Value;
                this.dataGridViewRC2.Rows[1 + num].Cells[4 + i].Value = this.dataGridViewRB2.Rows[1].Cells[4 + i].Value;
                this.dataGridViewRC2.Rows[2 + num].Cells[4 + i].Value = this.dataGridViewRB2.Rows[2].Cells[4 + i].Value;
            }
        }

        /// <summary>
        /// Reads the zone count from the RB1 grid, not the model, so it follows unsaved edits. It
        /// clamps the result to 1–20; an entry of 0 gives 1 and 25 gives 20. RB1 must already be
        /// filled, since the cell's Value is dereferenced.
        /// </summary>
        private int GetViewZoneCount()
        {
            int zoneCount = CDataTool.GetIntData(this.dataGridViewRB1.Rows[12].Cells[4].Value.ToString());
            if (zoneCount < 1)
            {
                return 1;
            }
            if (20 < zoneCount)
            {
                return 20;
            }
            return zoneCount;
        }

        /// <summary>
        /// Reads the recipe number from RB1 row 14 and clamps it to 1–10, matching the ten recipe
        /// columns of RC1. For example, 0 gives 1 and 12 gives 10.
        /// </summary>
        private int GetViewRecipeNumber()
        {
            int recipeNumber = CDataTool.GetIntData(this.dataGridViewRB1.Rows[14].Cells[4].Value.ToString());
            if (recipeNumber < 1)
            {
                return 1;
            }
            if (10 < recipeNumber)
            {
                return 10;
            }
            return recipeNumber;
        }

        /// <summary>
        /// Only RA row 6 in column 4 is range-checked, against 1–60. An out-of-range entry is
        /// replaced by the model's sampling time as text. The grid is resized after every edit so
        /// wrapped text fits.
        /// </summary>
        private void dataGridViewRA_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4 && this.dataGridViewRA.CurrentCell.Value != null)
            {
                double doubleData = CDataTool.GetDoubleData(this.dataGridViewRA.CurrentCell.Value.ToString());
                if (e.RowIndex == 6 && !CDataTool.IsWithinRange(doubleData, 1.0, 60.0))
                {
                    MessageBox.Show(CText2.TextMessage.RangeError + "\n" + 1.0.ToString() + "~" + 60.0.ToString());
                    this.dataGridViewRA.CurrentCell.Value = this.ReflowFileXml.GetNwsSamplingTime().ToString();
                }
            }
            ((DataGridView)sender).AutoResizeColumns();
            ((DataGridView)sender).AutoResizeRows();
        }

        /// <summary>
        /// Handles edits to the RB1 value column. Rows 12 and 14 are checked against their ranges
        /// and confirmed before other grids change. Row 15 is pushed to RC1 straight away.
        /// </summary>
        private void dataGridViewRB1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4 && this.dataGridViewRB1.CurrentCell.Value != null)
            {
                double doubleData = CDataTool.GetDoubleData(this.dataGridViewRB1.CurrentCell.Value.ToString());
                switch (e.RowIndex)
                {
                    // Zone count. Rebuilding RB2 and RC2 only after OK leaves them unchanged when
                    // the user cancels. On cancel or a bad value, the cell is reset to the model's
                    // zone count.
                    case 12:
                        if (CDataTool.IsWithinRange(doubleData, 1.0, 20.0))
                        {
                            if (MessageBox.Show(CText2.TextMessage.ChangeZoneCount, this.Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                CReflowXml.CItemGroupList itemGroupList = this.ReflowFileXml.ItemGroupList;
                                CDataTool.UpdateData(this.dataGridViewRB2, this.GetViewZoneCount(), itemGroupList.EquipmentInformationRB[1]);
                                // Both grids are rebuilt from the model's item groups, using the
                                // clamped count now in RB1.
                                CDataTool.UpdateData(this.dataGridViewRC2, this.GetViewZoneCount(), itemGroupList.SetPointRC[1]);
                            }
                            else
                            {
                                this.dataGridViewRB1.CurrentCell.Value = this.ReflowFileXml.GetZoneCount().ToString();
                            }
                        }
                        else
                        {
                            MessageBox.Show(CText2.TextMessage.RangeError + "\n" + 1.ToString() + "~" + 20.ToString());
                            this.dataGridViewRB1.CurrentCell.Value = this.ReflowFileXml.GetZoneCount().ToString();
                        }
                        break;
                    // Recipe number. On OK, RB1 row 15 and RB2 rows 0–2 are refilled from the
                    // set-point grids for the new recipe. On cancel or a bad value, the cell is
                    // reset to the model's recipe number.
                    case 14:
                        if (CDataTool.IsWithinRange(doubleData, 1.0, 10.0))
                        {
                            if (MessageBox.Show(CText2.TextMessage.ChangeRecipeNumber, this.Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                this.UpdateViewSetPoint1ToEquipmentInformation1();
                                this.UpdateViewSetPoint2ToEquipmentInformation2();
                            }
                            else
                            {
                                this.dataGridViewRB1.CurrentCell.Value = this.ReflowFileXml.GetRecipeNumber().ToString();
                            }
                        }
                        else
                        {
                            MessageBox.Show(CText2.TextMessage.RangeError + "\n" + 1.ToString() + "~" + 10.ToString());
                            this.dataGridViewRB1.CurrentCell.Value = this.ReflowFileXml.GetRecipeNumber().ToString();
                        }
                        break;
                    // Row 15 holds the current recipe's RC1 value, so an edit here is written back
                    // to RC1 at once.
                    case 15:
                        this.UpdateViewEquipmentInformation1ToSetPoint1();
                        break;
                }
            }
            ((DataGridView)sender).AutoResizeColumns();
            ((DataGridView)sender).AutoResizeRows();
        }

        /// <summary>
        /// Only rows 0–2 are mirrored into RC2. On any one of these edits the whole three-row block
        /// for the current recipe is copied back.
        /// </summary>
        private void dataGridViewRB2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            switch (e.RowIndex)
            {
                case 0:
                case 1:
                case 2:
                    this.UpdateViewEquipmentInformation2ToSetPoint2();
                    break;
            }
        }

        /// <summary>
        /// Any RC1 edit refreshes RB1 row 15, even when the edited column belongs to another
        /// recipe.
        /// </summary>
        private void dataGridViewRC1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.UpdateViewSetPoint1ToEquipmentInformation1();
        }

        /// <summary>
        /// Any RC2 edit refreshes RB2 from the current recipe's block.
        /// </summary>
        private void dataGridViewRC2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.UpdateViewSetPoint2ToEquipmentInformation2();
        }

        private void dataGridViewRD_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).AutoResizeColumns();
            ((DataGridView)sender).AutoResizeRows();
        }

        /// <summary>
        /// Shared key handler, wired in InitializeComponent to the RE, RF, RG, RH and RI grids; the
        /// work is done by CReportTool.KeyDown.
        /// </summary>
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            CReportTool.KeyDown(sender, e);
        }

        /// <summary>
        /// The stored path changes only when loading succeeds. The title and all grids are
        /// refreshed either way.
        /// </summary>
        private void loadLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XML files (*.xml;*.XML)|*.xml;*.XML";
            openFileDialog.InitialDirectory = Application.StartupPath + "\\Report\\Project";
            openFileDialog.FileName = System.IO.Path.GetFileName(this.NwsReport.ReportProjectFilePathAndName);
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (this.NwsReport.LoadReportProjectFile(openFileDialog.FileName))
                {
                    this.NwsReport.ReportProjectFilePathAndName = openFileDialog.FileName;
                }
                this.UpdateTitleText();
                this.UpdateView();
            }
        }

        /// <summary>
        /// Short-circuit: the file is written only if UpdateSettingData reports a change, and the
        /// parent is flagged only if the write also succeeds. The form closes in every case.
        /// </summary>
        private void saveSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.UpdateSettingData() && this.NwsReport.SaveReportProjectFile())
            {
                this.NwsReport.IsChangedInChildwindow = true;
            }
            base.Close();
        }

        /// <summary>
        /// Copies check boxes, channel texts and every grid back into the model, setting the result
        /// when any step reports a change. Each step sits in its own if, so all of them run even
        /// after a change is found.
        /// </summary>
        private bool UpdateSettingData()
        {
            bool result = false;
            CReflowXml.CItemGroupList itemGroupList = this.ReflowFileXml.ItemGroupList;
            if (this.ReflowFileXml.BaseSetting.IndicateMark.IsRedCharacter != this.checkBox21.Checked)
            {
                this.ReflowFileXml.BaseSetting.IndicateMark.IsRedCharacter = this.checkBox21.Checked;
                result = true;
            }
            if (this.ReflowFileXml.BaseSetting.IndicateMark.IsBoldCharacter != this.checkBox22.Checked)
            {
                this.ReflowFileXml.BaseSetting.IndicateMark.IsBoldCharacter = this.checkBox22.Checked;
                result = true;
            }
            if (this.ReflowFileXml.BaseSetting.IndicateMark.IsAddMark != this.checkBox23.Checked)
            {
                this.ReflowFileXml.BaseSetting.IndicateMark.IsAddMark = this.checkBox23.Checked;
                result = true;
            }
            if (CDataTool.GetChannelTextList(this.dataGridView11, this.ReflowFileXml.BaseSetting.ChannelTextList))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRA, 0, itemGroupList.MeasureInformationRA[0].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRB1, 0, itemGroupList.EquipmentInformationRB[0].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRB2, 0, itemGroupList.EquipmentInformationRB[1].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRC1, 0, itemGroupList.SetPointRC[0].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRC2, 0, itemGroupList.SetPointRC[1].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRD, 0, itemGroupList.BoardInformationRD[0].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRE1, 0, itemGroupList.Judge1ResultRE[0].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRE2, 0, itemGroupList.Judge1ResultRE[1].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRE3, 0, itemGroupList.Judge1ResultRE[2].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRF1, 0, itemGroupList.Judge1ConditionRF[0].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRF2, 0, itemGroupList.Judge1ConditionRF[1].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRG1, 0, itemGroupList.Judge1ConditionRG[0].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRG2, 0, itemGroupList.Judge1ConditionRG[1].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRH, 0, itemGroupList.Judge2ResultRH[0].ItemArray))
            {
                result = true;
            }
            if (CDataTool.GetSetting(this.dataGridViewRI, 0, itemGroupList.Judge2ConditionRI[0].ItemArray))
            {
                result = true;
            }
            // Zone count is read from the model after RB1 has been written back above, so it
            // reflects the user's edit. If parsing fails, TryParse leaves 0, and that 0 is what
            // UpdateZoneCount receives.
            int zoneCount = 0;
            int.TryParse(itemGroupList.EquipmentInformationRB[0].ItemArray[12].DataList[0].ToString(), out zoneCount);
            // These zone-count updates do not affect the returned result.
            CDataTool.UpdateZoneCount(itemGroupList.EquipmentInformationRB[1], zoneCount);
            CDataTool.UpdateZoneCount(itemGroupList.SetPointRC[1], zoneCount);
            return result;
        }

        /// <summary>
        /// Unlike Save, this writes the file even when UpdateSettingData reports no change, and the
        /// form stays open. Path and changed flag are updated only when the write succeeds.
        /// </summary>
        private void saveAsAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Application.StartupPath + "\\Report\\Project";
            saveFileDialog.Filter = "XML files (*.xml;*.XML)|*.xml;*.XML";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.UpdateSettingData();
                if (this.NwsReport.SaveReportProjectFile(saveFileDialog.FileName))
                {
                    this.NwsReport.ReportProjectFilePathAndName = saveFileDialog.FileName;
                    this.NwsReport.IsChangedInChildwindow = true;
                }
                this.UpdateTitleText();
            }
        }

        /// <summary>
        /// After Yes, the project is reset and saved, and then the window is refilled minimized
        /// like in the constructor. The 100 ms timer then calls AutoResizeCell to resize the grids
        /// and restore the window.
        /// </summary>
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(CText2.TextMessage.ConfirmResetReportSetting, base.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            this.NwsReport.ResetAndSaveReportProject();
            this.LastWindowState = base.WindowState;
            base.WindowState = FormWindowState.Minimized;
            this.UpdateFrame();
            this.UpdateTitleText();
            this.UpdateView();
            this.timer1.Interval = 100;
            this.timer1.Start();
        }

        /// <summary>
        /// Closes without calling UpdateSettingData, so grid edits that were not saved are not
        /// written into the model.
        /// </summary>
        private void closeCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Writes the grid edits into the model before opening FormEquipment with the same
        /// NwsReport, so the dialog starts from the current values. The grids are reloaded only
        /// when it returns OK.
        /// </summary>
        private void equipmentEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.UpdateSettingData();
            FormEquipment formEquipment = new FormEquipment(this, this.NwsReport);
            DialogResult dialogResult = formEquipment.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                this.UpdateView();
            }
        }

        private void FormReflowData_Shown(object sender, EventArgs e)
        {
            this.AutoResizeCell();
        }

        /// <summary>
        /// Stopping first makes the timer fire only once per reset.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Stop();
            this.AutoResizeCell();
        }

        /// <summary>
        /// Selects each tab from last to first so every grid is resized while its page is the
        /// selected one. It then restores the user's tab and the saved window state. Toggling
        /// TopMost on and off brings the restored window to the front.
        /// </summary>
        private void AutoResizeCell()
        {
            int selectedIndex = this.tabControl11.SelectedIndex;
            this.tabControl11.SelectedIndex = 9;
            this.dataGridViewRI.AutoResizeColumns();
            this.tabControl11.SelectedIndex = 8;
            this.dataGridViewRH.AutoResizeColumns();
            this.tabControl11.SelectedIndex = 7;
            this.dataGridViewRG2.AutoResizeColumns();
            this.dataGridViewRG1.AutoResizeColumns();
            this.tabControl11.SelectedIndex = 6;
            this.dataGridViewRF2.AutoResizeColumns();
            this.dataGridViewRF1.AutoResizeColumns();
            this.tabControl11.SelectedIndex = 5;
            this.dataGridViewRE3.AutoResizeColumns();
            this.dataGridViewRE2.AutoResizeColumns();
            this.dataGridViewRE1.AutoResizeColumns();
            this.tabControl11.SelectedIndex = 4;
            this.dataGridViewRD.AutoResizeColumns();
            this.dataGridViewRD.AutoResizeRows();
            this.tabControl11.SelectedIndex = 3;
            this.dataGridViewRC2.AutoResizeColumns();
            this.dataGridViewRC1.AutoResizeColumns();
            this.tabControl11.SelectedIndex = 2;
            this.dataGridViewRB2.AutoResizeColumns();
            this.dataGridViewRB1.AutoResizeColumns();
            this.dataGridViewRB1.AutoResizeRows();
            this.tabControl11.SelectedIndex = 1;
            this.dataGridViewRA.AutoResizeColumns();
            this.dataGridViewRA.AutoResizeRows();
            this.tabControl11.SelectedIndex = 0;
            this.dataGridView11.AutoResizeColumns();
            this.tabControl11.SelectedIndex = selectedIndex;
            base.WindowState = this.LastWindowState;
            base.TopMost = true;
            base.TopMost = false;
        }

        /// <summary>
        /// Changes only the preview sample and its OK/NG labels. The model is updated by
        /// UpdateSettingData.
        /// </summary>
        private void checkBox21_CheckedChanged(object sender, EventArgs e)
        {
            this.IndicateMarkSample.IsRedCharacter = ((CheckBox)sender).Checked;
            CItemTool.UpdateIndicateImageSample(this.labelOk, this.labelNg, this.IndicateMarkSample);
        }

        private void checkBox22_CheckedChanged(object sender, EventArgs e)
        {
            this.IndicateMarkSample.IsBoldCharacter = ((CheckBox)sender).Checked;
            CItemTool.UpdateIndicateImageSample(this.labelOk, this.labelNg, this.IndicateMarkSample);
        }

        private void checkBox23_CheckedChanged(object sender, EventArgs e)
        {
            this.IndicateMarkSample.IsAddMark = ((CheckBox)sender).Checked;
            CItemTool.UpdateIndicateImageSample(this.labelOk, this.labelNg, this.IndicateMarkSample);
        }

        /// <summary>
        /// Disposes the designer container, which owns timer1, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. The captions set here are placeholders that the
        /// constructor and UpdateFrame replace. Only the RA, RB1, RB2, RC1, RC2 and RD grids get
        /// CellEndEdit handlers; the judge grids get the shared KeyDown handler instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormReflowData));
            this.tabControl11 = new TabControl();
            this.tabPageBasic = new TabPage();
            this.groupBox21 = new GroupBox();
            this.label212 = new Label();
            this.labelNg = new Label();
            this.label211 = new Label();
            this.labelOk = new Label();
            this.groupBox1 = new GroupBox();
            this.dataGridView11 = new DataGridView();
            this.groupBox2 = new GroupBox();
            this.checkBox23 = new CheckBox();
            this.checkBox22 = new CheckBox();
            this.checkBox21 = new CheckBox();
            this.tabPageRA = new TabPage();
            this.groupBoxRA = new GroupBox();
            this.dataGridViewRA = new DataGridView();
            this.tabPageRB = new TabPage();
            this.groupBoxRB2 = new GroupBox();
            this.dataGridViewRB2 = new DataGridView();
            this.groupBoxRB1 = new GroupBox();
            this.dataGridViewRB1 = new DataGridView();
            this.tabPageRC = new TabPage();
            this.groupBoxRC2 = new GroupBox();
            this.dataGridViewRC2 = new DataGridView();
            this.groupBoxRC1 = new GroupBox();
            this.dataGridViewRC1 = new DataGridView();
            this.tabPageRD = new TabPage();
            this.groupBoxRD = new GroupBox();
            this.dataGridViewRD = new DataGridView();
            this.tabPageRE = new TabPage();
            this.groupBoxRE3 = new GroupBox();
            this.dataGridViewRE3 = new DataGridView();
            this.groupBoxRE1 = new GroupBox();
            this.dataGridViewRE1 = new DataGridView();
            this.groupBoxRE2 = new GroupBox();
            this.dataGridViewRE2 = new DataGridView();
            this.tabPageRF = new TabPage();
            this.groupBoxRF2 = new GroupBox();
            this.dataGridViewRF2 = new DataGridView();
            this.groupBoxRF1 = new GroupBox();
            this.dataGridViewRF1 = new DataGridView();
            this.tabPageRG = new TabPage();
            this.groupBoxRG2 = new GroupBox();
            this.dataGridViewRG2 = new DataGridView();
            this.groupBoxRG1 = new GroupBox();
            this.dataGridViewRG1 = new DataGridView();
            this.tabPageRH = new TabPage();
            this.groupBoxRH = new GroupBox();
            this.dataGridViewRH = new DataGridView();
            this.tabPageRI = new TabPage();
            this.groupBoxRI = new GroupBox();
            this.dataGridViewRI = new DataGridView();
            this.buttonClose = new Button();
            this.buttonSave = new Button();
            this.buttonMachine = new Button();
            this.buttonLoadAs = new Button();
            this.buttonSaveAs = new Button();
            this.menuStrip1 = new MenuStrip();
            this.fileFToolStripMenuItem = new ToolStripMenuItem();
            this.loadLToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsAToolStripMenuItem = new ToolStripMenuItem();
            this.saveSToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.resetToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.closeCToolStripMenuItem = new ToolStripMenuItem();
            this.detailDToolStripMenuItem = new ToolStripMenuItem();
            this.equipmentEToolStripMenuItem = new ToolStripMenuItem();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl11.SuspendLayout();
            this.tabPageBasic.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView11).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabPageRA.SuspendLayout();
            this.groupBoxRA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRA).BeginInit();
            this.tabPageRB.SuspendLayout();
            this.groupBoxRB2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRB2).BeginInit();
            this.groupBoxRB1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRB1).BeginInit();
            this.tabPageRC.SuspendLayout();
            this.groupBoxRC2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRC2).BeginInit();
            this.groupBoxRC1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRC1).BeginInit();
            this.tabPageRD.SuspendLayout();
            this.groupBoxRD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRD).BeginInit();
            this.tabPageRE.SuspendLayout();
            this.groupBoxRE3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRE3).BeginInit();
            this.groupBoxRE1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRE1).BeginInit();
            this.groupBoxRE2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRE2).BeginInit();
            this.tabPageRF.SuspendLayout();
            this.groupBoxRF2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRF2).BeginInit();
            this.groupBoxRF1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRF1).BeginInit();
            this.tabPageRG.SuspendLayout();
            this.groupBoxRG2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRG2).BeginInit();
            this.groupBoxRG1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRG1).BeginInit();
            this.tabPageRH.SuspendLayout();
            this.groupBoxRH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRH).BeginInit();
            this.tabPageRI.SuspendLayout();
            this.groupBoxRI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRI).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.tabControl11.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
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
            this.tabControl11.Location = new Point(12, 28);
            this.tabControl11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl11.Name = "tabControl11";
            this.tabControl11.SelectedIndex = 0;
            this.tabControl11.Size = new Size(1240, 834);
            this.tabControl11.TabIndex = 30;
            this.tabPageBasic.Controls.Add(this.groupBox1);
            this.tabPageBasic.Controls.Add(this.groupBox2);
            this.tabPageBasic.Location = new Point(4, 24);
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.Size = new Size(1232, 806);
            this.tabPageBasic.TabIndex = 9;
            this.tabPageBasic.Text = "tabPageBasic";
            this.tabPageBasic.UseVisualStyleBackColor = true;
            this.groupBox21.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.groupBox21.Controls.Add(this.label212);
            this.groupBox21.Controls.Add(this.labelNg);
            this.groupBox21.Controls.Add(this.label211);
            this.groupBox21.Controls.Add(this.labelOk);
            this.groupBox21.Location = new Point(195, 22);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new Size(101, 78);
            this.groupBox21.TabIndex = 28;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Example";
            this.label212.AutoSize = true;
            this.label212.Location = new Point(14, 48);
            this.label212.Name = "label212";
            this.label212.Size = new Size(30, 15);
            this.label212.TabIndex = 0;
            this.label212.Text = "NG:";
            this.labelNg.AutoSize = true;
            this.labelNg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelNg.Location = new Point(50, 48);
            this.labelNg.Name = "labelNg";
            this.labelNg.Size = new Size(30, 17);
            this.labelNg.TabIndex = 0;
            this.labelNg.Text = "123";
            this.label211.AutoSize = true;
            this.label211.Location = new Point(15, 23);
            this.label211.Name = "label211";
            this.label211.Size = new Size(29, 15);
            this.label211.TabIndex = 0;
            this.label211.Text = "OK:";
            this.labelOk.AutoSize = true;
            this.labelOk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelOk.Location = new Point(50, 23);
            this.labelOk.Name = "labelOk";
            this.labelOk.Size = new Size(30, 17);
            this.labelOk.TabIndex = 0;
            this.labelOk.Text = "123";
            this.groupBox1.Controls.Add(this.dataGridView11);
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(400, 200);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1:Channel text";
            this.dataGridView11.AllowUserToAddRows = false;
            this.dataGridView11.AllowUserToDeleteRows = false;
            this.dataGridView11.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridView11.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView11.Location = new Point(6, 22);
            this.dataGridView11.Name = "dataGridView11";
            this.dataGridView11.RowHeadersVisible = false;
            this.dataGridView11.RowTemplate.Height = 21;
            this.dataGridView11.Size = new Size(388, 172);
            this.dataGridView11.TabIndex = 51;
            this.groupBox2.Controls.Add(this.groupBox21);
            this.groupBox2.Controls.Add(this.checkBox23);
            this.groupBox2.Controls.Add(this.checkBox22);
            this.groupBox2.Controls.Add(this.checkBox21);
            this.groupBox2.Location = new Point(409, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(312, 113);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2:Result indicate mark combination";
            this.checkBox23.AutoSize = true;
            this.checkBox23.Location = new Point(6, 72);
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.Size = new Size(134, 19);
            this.checkBox23.TabIndex = 43;
            this.checkBox23.Text = "Add mark \"O or X\"";
            this.checkBox23.UseVisualStyleBackColor = true;
            this.checkBox23.CheckedChanged += new EventHandler(this.checkBox23_CheckedChanged);
            this.checkBox22.AutoSize = true;
            this.checkBox22.Location = new Point(6, 47);
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.Size = new Size(110, 19);
            this.checkBox22.TabIndex = 42;
            this.checkBox22.Text = "Bold character";
            this.checkBox22.UseVisualStyleBackColor = true;
            this.checkBox22.CheckedChanged += new EventHandler(this.checkBox22_CheckedChanged);
            this.checkBox21.AutoSize = true;
            this.checkBox21.Location = new Point(6, 22);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new Size(107, 19);
            this.checkBox21.TabIndex = 41;
            this.checkBox21.Text = "Red character";
            this.checkBox21.UseVisualStyleBackColor = true;
            this.checkBox21.CheckedChanged += new EventHandler(this.checkBox21_CheckedChanged);
            this.tabPageRA.Controls.Add(this.groupBoxRA);
            this.tabPageRA.Location = new Point(4, 24);
            this.tabPageRA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRA.Name = "tabPageRA";
            this.tabPageRA.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRA.Size = new Size(1232, 806);
            this.tabPageRA.TabIndex = 0;
            this.tabPageRA.Text = "tabPageRA";
            this.tabPageRA.UseVisualStyleBackColor = true;
            this.groupBoxRA.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBoxRA.Controls.Add(this.dataGridViewRA);
            this.groupBoxRA.Location = new Point(3, 3);
            this.groupBoxRA.Name = "groupBoxRA";
            this.groupBoxRA.Size = new Size(1223, 800);
            this.groupBoxRA.TabIndex = 32;
            this.groupBoxRA.TabStop = false;
            this.groupBoxRA.Text = "RA";
            this.dataGridViewRA.AllowUserToAddRows = false;
            this.dataGridViewRA.AllowUserToDeleteRows = false;
            this.dataGridViewRA.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRA.Location = new Point(6, 24);
            this.dataGridViewRA.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRA.Name = "dataGridViewRA";
            this.dataGridViewRA.RowHeadersVisible = false;
            this.dataGridViewRA.RowTemplate.Height = 21;
            this.dataGridViewRA.Size = new Size(1211, 767);
            this.dataGridViewRA.TabIndex = 31;
            this.dataGridViewRA.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewRA_CellEndEdit);
            this.tabPageRB.Controls.Add(this.groupBoxRB2);
            this.tabPageRB.Controls.Add(this.groupBoxRB1);
            this.tabPageRB.Location = new Point(4, 24);
            this.tabPageRB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRB.Name = "tabPageRB";
            this.tabPageRB.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRB.Size = new Size(1232, 806);
            this.tabPageRB.TabIndex = 1;
            this.tabPageRB.Text = "tabPageRB";
            this.tabPageRB.UseVisualStyleBackColor = true;
            this.groupBoxRB2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBoxRB2.Controls.Add(this.dataGridViewRB2);
            this.groupBoxRB2.Location = new Point(3, 557);
            this.groupBoxRB2.Name = "groupBoxRB2";
            this.groupBoxRB2.Size = new Size(1223, 242);
            this.groupBoxRB2.TabIndex = 35;
            this.groupBoxRB2.TabStop = false;
            this.groupBoxRB2.Text = "RB2";
            this.dataGridViewRB2.AllowUserToAddRows = false;
            this.dataGridViewRB2.AllowUserToDeleteRows = false;
            this.dataGridViewRB2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRB2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRB2.Location = new Point(6, 24);
            this.dataGridViewRB2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRB2.Name = "dataGridViewRB2";
            this.dataGridViewRB2.RowHeadersVisible = false;
            this.dataGridViewRB2.RowTemplate.Height = 21;
            this.dataGridViewRB2.Size = new Size(1211, 210);
            this.dataGridViewRB2.TabIndex = 32;
            this.dataGridViewRB2.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewRB2_CellEndEdit);
            this.groupBoxRB1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBoxRB1.Controls.Add(this.dataGridViewRB1);
            this.groupBoxRB1.Location = new Point(3, 3);
            this.groupBoxRB1.Name = "groupBoxRB1";
            this.groupBoxRB1.Size = new Size(1223, 548);
            this.groupBoxRB1.TabIndex = 33;
            this.groupBoxRB1.TabStop = false;
            this.groupBoxRB1.Text = "RB1";
            this.dataGridViewRB1.AllowUserToAddRows = false;
            this.dataGridViewRB1.AllowUserToDeleteRows = false;
            this.dataGridViewRB1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRB1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRB1.Location = new Point(6, 24);
            this.dataGridViewRB1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRB1.Name = "dataGridViewRB1";
            this.dataGridViewRB1.RowHeadersVisible = false;
            this.dataGridViewRB1.RowTemplate.Height = 21;
            this.dataGridViewRB1.Size = new Size(1211, 516);
            this.dataGridViewRB1.TabIndex = 32;
            this.dataGridViewRB1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewRB1_CellEndEdit);
            this.tabPageRC.Controls.Add(this.groupBoxRC2);
            this.tabPageRC.Controls.Add(this.groupBoxRC1);
            this.tabPageRC.Location = new Point(4, 24);
            this.tabPageRC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRC.Name = "tabPageRC";
            this.tabPageRC.Size = new Size(1232, 806);
            this.tabPageRC.TabIndex = 2;
            this.tabPageRC.Text = "tabPageRC";
            this.tabPageRC.UseVisualStyleBackColor = true;
            this.groupBoxRC2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBoxRC2.Controls.Add(this.dataGridViewRC2);
            this.groupBoxRC2.Location = new Point(3, 109);
            this.groupBoxRC2.Name = "groupBoxRC2";
            this.groupBoxRC2.Size = new Size(1226, 694);
            this.groupBoxRC2.TabIndex = 35;
            this.groupBoxRC2.TabStop = false;
            this.groupBoxRC2.Text = "RC2";
            this.dataGridViewRC2.AllowUserToAddRows = false;
            this.dataGridViewRC2.AllowUserToDeleteRows = false;
            this.dataGridViewRC2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRC2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRC2.Location = new Point(6, 24);
            this.dataGridViewRC2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRC2.Name = "dataGridViewRC2";
            this.dataGridViewRC2.RowHeadersVisible = false;
            this.dataGridViewRC2.RowTemplate.Height = 21;
            this.dataGridViewRC2.Size = new Size(1214, 662);
            this.dataGridViewRC2.TabIndex = 33;
            this.dataGridViewRC2.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewRC2_CellEndEdit);
            this.groupBoxRC1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBoxRC1.Controls.Add(this.dataGridViewRC1);
            this.groupBoxRC1.Location = new Point(3, 3);
            this.groupBoxRC1.Name = "groupBoxRC1";
            this.groupBoxRC1.Size = new Size(1226, 100);
            this.groupBoxRC1.TabIndex = 34;
            this.groupBoxRC1.TabStop = false;
            this.groupBoxRC1.Text = "RC1";
            this.dataGridViewRC1.AllowUserToAddRows = false;
            this.dataGridViewRC1.AllowUserToDeleteRows = false;
            this.dataGridViewRC1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRC1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRC1.Location = new Point(6, 24);
            this.dataGridViewRC1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRC1.Name = "dataGridViewRC1";
            this.dataGridViewRC1.RowHeadersVisible = false;
            this.dataGridViewRC1.RowTemplate.Height = 21;
            this.dataGridViewRC1.Size = new Size(1214, 68);
            this.dataGridViewRC1.TabIndex = 33;
            this.dataGridViewRC1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewRC1_CellEndEdit);
            this.tabPageRD.Controls.Add(this.groupBoxRD);
            this.tabPageRD.Location = new Point(4, 24);
            this.tabPageRD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRD.Name = "tabPageRD";
            this.tabPageRD.Size = new Size(1232, 806);
            this.tabPageRD.TabIndex = 3;
            this.tabPageRD.Text = "tabPageRD";
            this.tabPageRD.UseVisualStyleBackColor = true;
            this.groupBoxRD.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBoxRD.Controls.Add(this.dataGridViewRD);
            this.groupBoxRD.Location = new Point(3, 3);
            this.groupBoxRD.Name = "groupBoxRD";
            this.groupBoxRD.Size = new Size(1226, 800);
            this.groupBoxRD.TabIndex = 35;
            this.groupBoxRD.TabStop = false;
            this.groupBoxRD.Text = "RD";
            this.dataGridViewRD.AllowUserToAddRows = false;
            this.dataGridViewRD.AllowUserToDeleteRows = false;
            this.dataGridViewRD.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRD.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRD.Location = new Point(6, 24);
            this.dataGridViewRD.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRD.Name = "dataGridViewRD";
            this.dataGridViewRD.RowHeadersVisible = false;
            this.dataGridViewRD.RowTemplate.Height = 21;
            this.dataGridViewRD.Size = new Size(1214, 768);
            this.dataGridViewRD.TabIndex = 33;
            this.dataGridViewRD.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewRD_CellEndEdit);
            this.tabPageRE.Controls.Add(this.groupBoxRE3);
            this.tabPageRE.Controls.Add(this.groupBoxRE1);
            this.tabPageRE.Controls.Add(this.groupBoxRE2);
            this.tabPageRE.Location = new Point(4, 24);
            this.tabPageRE.Name = "tabPageRE";
            this.tabPageRE.Size = new Size(1232, 806);
            this.tabPageRE.TabIndex = 10;
            this.tabPageRE.Text = "tabPageRE";
            this.tabPageRE.UseVisualStyleBackColor = true;
            this.groupBoxRE3.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBoxRE3.Controls.Add(this.dataGridViewRE3);
            this.groupBoxRE3.Location = new Point(3, 298);
            this.groupBoxRE3.Name = "groupBoxRE3";
            this.groupBoxRE3.Size = new Size(1226, 505);
            this.groupBoxRE3.TabIndex = 42;
            this.groupBoxRE3.TabStop = false;
            this.groupBoxRE3.Text = "RE3";
            this.dataGridViewRE3.AllowUserToAddRows = false;
            this.dataGridViewRE3.AllowUserToDeleteRows = false;
            this.dataGridViewRE3.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRE3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRE3.Location = new Point(6, 24);
            this.dataGridViewRE3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRE3.Name = "dataGridViewRE3";
            this.dataGridViewRE3.RowHeadersVisible = false;
            this.dataGridViewRE3.RowTemplate.Height = 21;
            this.dataGridViewRE3.Size = new Size(1214, 473);
            this.dataGridViewRE3.TabIndex = 34;
            this.dataGridViewRE3.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            this.groupBoxRE1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBoxRE1.Controls.Add(this.dataGridViewRE1);
            this.groupBoxRE1.Location = new Point(3, 3);
            this.groupBoxRE1.Name = "groupBoxRE1";
            this.groupBoxRE1.Size = new Size(1226, 103);
            this.groupBoxRE1.TabIndex = 41;
            this.groupBoxRE1.TabStop = false;
            this.groupBoxRE1.Text = "RE1";
            this.dataGridViewRE1.AllowUserToAddRows = false;
            this.dataGridViewRE1.AllowUserToDeleteRows = false;
            this.dataGridViewRE1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRE1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRE1.Location = new Point(6, 24);
            this.dataGridViewRE1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRE1.Name = "dataGridViewRE1";
            this.dataGridViewRE1.RowHeadersVisible = false;
            this.dataGridViewRE1.RowTemplate.Height = 21;
            this.dataGridViewRE1.Size = new Size(1214, 71);
            this.dataGridViewRE1.TabIndex = 34;
            this.dataGridViewRE1.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            this.groupBoxRE2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBoxRE2.Controls.Add(this.dataGridViewRE2);
            this.groupBoxRE2.Location = new Point(3, 112);
            this.groupBoxRE2.Name = "groupBoxRE2";
            this.groupBoxRE2.Size = new Size(1226, 180);
            this.groupBoxRE2.TabIndex = 40;
            this.groupBoxRE2.TabStop = false;
            this.groupBoxRE2.Text = "RE2";
            this.dataGridViewRE2.AllowUserToAddRows = false;
            this.dataGridViewRE2.AllowUserToDeleteRows = false;
            this.dataGridViewRE2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRE2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRE2.Location = new Point(6, 24);
            this.dataGridViewRE2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRE2.Name = "dataGridViewRE2";
            this.dataGridViewRE2.RowHeadersVisible = false;
            this.dataGridViewRE2.RowTemplate.Height = 21;
            this.dataGridViewRE2.Size = new Size(1214, 148);
            this.dataGridViewRE2.TabIndex = 34;
            this.dataGridViewRE2.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            this.tabPageRF.Controls.Add(this.groupBoxRF2);
            this.tabPageRF.Controls.Add(this.groupBoxRF1);
            this.tabPageRF.Location = new Point(4, 24);
            this.tabPageRF.Name = "tabPageRF";
            this.tabPageRF.Size = new Size(1232, 806);
            this.tabPageRF.TabIndex = 5;
            this.tabPageRF.Text = "tabPageRF";
            this.tabPageRF.UseVisualStyleBackColor = true;
            this.groupBoxRF2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBoxRF2.Controls.Add(this.dataGridViewRF2);
            this.groupBoxRF2.Location = new Point(619, 3);
            this.groupBoxRF2.Name = "groupBoxRF2";
            this.groupBoxRF2.Size = new Size(610, 800);
            this.groupBoxRF2.TabIndex = 38;
            this.groupBoxRF2.TabStop = false;
            this.groupBoxRF2.Text = "RF2";
            this.dataGridViewRF2.AllowUserToAddRows = false;
            this.dataGridViewRF2.AllowUserToDeleteRows = false;
            this.dataGridViewRF2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRF2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRF2.Location = new Point(6, 24);
            this.dataGridViewRF2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRF2.Name = "dataGridViewRF2";
            this.dataGridViewRF2.RowHeadersVisible = false;
            this.dataGridViewRF2.RowTemplate.Height = 21;
            this.dataGridViewRF2.Size = new Size(598, 768);
            this.dataGridViewRF2.TabIndex = 35;
            this.dataGridViewRF2.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            this.groupBoxRF1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.groupBoxRF1.Controls.Add(this.dataGridViewRF1);
            this.groupBoxRF1.Location = new Point(3, 3);
            this.groupBoxRF1.Name = "groupBoxRF1";
            this.groupBoxRF1.Size = new Size(610, 800);
            this.groupBoxRF1.TabIndex = 37;
            this.groupBoxRF1.TabStop = false;
            this.groupBoxRF1.Text = "RF1";
            this.dataGridViewRF1.AllowUserToAddRows = false;
            this.dataGridViewRF1.AllowUserToDeleteRows = false;
            this.dataGridViewRF1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRF1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRF1.Location = new Point(6, 24);
            this.dataGridViewRF1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRF1.Name = "dataGridViewRF1";
            this.dataGridViewRF1.RowHeadersVisible = false;
            this.dataGridViewRF1.RowTemplate.Height = 21;
            this.dataGridViewRF1.Size = new Size(598, 768);
            this.dataGridViewRF1.TabIndex = 35;
            this.dataGridViewRF1.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            this.tabPageRG.Controls.Add(this.groupBoxRG2);
            this.tabPageRG.Controls.Add(this.groupBoxRG1);
            this.tabPageRG.Location = new Point(4, 24);
            this.tabPageRG.Name = "tabPageRG";
            this.tabPageRG.Size = new Size(1232, 806);
            this.tabPageRG.TabIndex = 8;
            this.tabPageRG.Text = "tabPageRG";
            this.tabPageRG.UseVisualStyleBackColor = true;
            this.groupBoxRG2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBoxRG2.Controls.Add(this.dataGridViewRG2);
            this.groupBoxRG2.Location = new Point(619, 3);
            this.groupBoxRG2.Name = "groupBoxRG2";
            this.groupBoxRG2.Size = new Size(610, 800);
            this.groupBoxRG2.TabIndex = 43;
            this.groupBoxRG2.TabStop = false;
            this.groupBoxRG2.Text = "RG2";
            this.dataGridViewRG2.AllowUserToAddRows = false;
            this.dataGridViewRG2.AllowUserToDeleteRows = false;
            this.dataGridViewRG2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRG2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRG2.Location = new Point(6, 24);
            this.dataGridViewRG2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRG2.Name = "dataGridViewRG2";
            this.dataGridViewRG2.RowHeadersVisible = false;
            this.dataGridViewRG2.RowTemplate.Height = 21;
            this.dataGridViewRG2.Size = new Size(598, 768);
            this.dataGridViewRG2.TabIndex = 35;
            this.dataGridViewRG2.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            this.groupBoxRG1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.groupBoxRG1.Controls.Add(this.dataGridViewRG1);
            this.groupBoxRG1.Location = new Point(3, 3);
            this.groupBoxRG1.Name = "groupBoxRG1";
            this.groupBoxRG1.Size = new Size(610, 800);
            this.groupBoxRG1.TabIndex = 42;
            this.groupBoxRG1.TabStop = false;
            this.groupBoxRG1.Text = "RG1";
            this.dataGridViewRG1.AllowUserToAddRows = false;
            this.dataGridViewRG1.AllowUserToDeleteRows = false;
            this.dataGridViewRG1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRG1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRG1.Location = new Point(6, 24);
            this.dataGridViewRG1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRG1.Name = "dataGridViewRG1";
            this.dataGridViewRG1.RowHeadersVisible = false;
            this.dataGridViewRG1.RowTemplate.Height = 21;
            this.dataGridViewRG1.Size = new Size(598, 768);
            this.dataGridViewRG1.TabIndex = 35;
            this.dataGridViewRG1.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            this.tabPageRH.Controls.Add(this.groupBoxRH);
            this.tabPageRH.Location = new Point(4, 24);
            this.tabPageRH.Name = "tabPageRH";
            this.tabPageRH.Size = new Size(1232, 806);
            this.tabPageRH.TabIndex = 11;
            this.tabPageRH.Text = "tabPageRH";
            this.tabPageRH.UseVisualStyleBackColor = true;
            this.groupBoxRH.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBoxRH.Controls.Add(this.dataGridViewRH);
            this.groupBoxRH.Location = new Point(3, 3);
            this.groupBoxRH.Name = "groupBoxRH";
            this.groupBoxRH.Size = new Size(1226, 800);
            this.groupBoxRH.TabIndex = 42;
            this.groupBoxRH.TabStop = false;
            this.groupBoxRH.Text = "RH";
            this.dataGridViewRH.AllowUserToAddRows = false;
            this.dataGridViewRH.AllowUserToDeleteRows = false;
            this.dataGridViewRH.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRH.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRH.Location = new Point(6, 24);
            this.dataGridViewRH.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRH.Name = "dataGridViewRH";
            this.dataGridViewRH.RowHeadersVisible = false;
            this.dataGridViewRH.RowTemplate.Height = 21;
            this.dataGridViewRH.Size = new Size(1214, 768);
            this.dataGridViewRH.TabIndex = 35;
            this.dataGridViewRH.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            this.tabPageRI.Controls.Add(this.groupBoxRI);
            this.tabPageRI.Location = new Point(4, 24);
            this.tabPageRI.Name = "tabPageRI";
            this.tabPageRI.Size = new Size(1232, 806);
            this.tabPageRI.TabIndex = 6;
            this.tabPageRI.Text = "tabPageRI";
            this.tabPageRI.UseVisualStyleBackColor = true;
            this.groupBoxRI.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBoxRI.Controls.Add(this.dataGridViewRI);
            this.groupBoxRI.Location = new Point(3, 3);
            this.groupBoxRI.Name = "groupBoxRI";
            this.groupBoxRI.Size = new Size(1226, 800);
            this.groupBoxRI.TabIndex = 39;
            this.groupBoxRI.TabStop = false;
            this.groupBoxRI.Text = "RI";
            this.dataGridViewRI.AllowUserToAddRows = false;
            this.dataGridViewRI.AllowUserToDeleteRows = false;
            this.dataGridViewRI.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewRI.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRI.Location = new Point(6, 24);
            this.dataGridViewRI.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewRI.Name = "dataGridViewRI";
            this.dataGridViewRI.RowHeadersVisible = false;
            this.dataGridViewRI.RowTemplate.Height = 21;
            this.dataGridViewRI.Size = new Size(1214, 768);
            this.dataGridViewRI.TabIndex = 32;
            this.dataGridViewRI.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            this.buttonClose.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.buttonClose.Location = new Point(1132, 871);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(120, 23);
            this.buttonClose.TabIndex = 13;
            this.buttonClose.Text = "Close(&C)";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.closeCToolStripMenuItem_Click);
            this.buttonSave.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.buttonSave.Location = new Point(1006, 871);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(120, 23);
            this.buttonSave.TabIndex = 12;
            this.buttonSave.Text = "Save(&S)";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.saveSToolStripMenuItem_Click);
            this.buttonMachine.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.buttonMachine.Location = new Point(12, 871);
            this.buttonMachine.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonMachine.Name = "buttonMachine";
            this.buttonMachine.Size = new Size(120, 23);
            this.buttonMachine.TabIndex = 38;
            this.buttonMachine.Text = "Equipment(&E)";
            this.buttonMachine.UseVisualStyleBackColor = true;
            this.buttonMachine.Click += new EventHandler(this.equipmentEToolStripMenuItem_Click);
            this.buttonLoadAs.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.buttonLoadAs.Location = new Point(754, 871);
            this.buttonLoadAs.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonLoadAs.Name = "buttonLoadAs";
            this.buttonLoadAs.Size = new Size(120, 23);
            this.buttonLoadAs.TabIndex = 40;
            this.buttonLoadAs.Text = "Load(&L)";
            this.buttonLoadAs.UseVisualStyleBackColor = true;
            this.buttonLoadAs.Click += new EventHandler(this.loadLToolStripMenuItem_Click);
            this.buttonSaveAs.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.buttonSaveAs.Location = new Point(880, 871);
            this.buttonSaveAs.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new Size(120, 23);
            this.buttonSaveAs.TabIndex = 39;
            this.buttonSaveAs.Text = "SaveAs(&A)";
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            this.buttonSaveAs.Click += new EventHandler(this.saveAsAToolStripMenuItem_Click);
            this.menuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.fileFToolStripMenuItem,
                this.detailDToolStripMenuItem
            });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1264, 24);
            this.menuStrip1.TabIndex = 41;
            this.menuStrip1.Text = "menuStrip1";
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.loadLToolStripMenuItem,
                this.saveAsAToolStripMenuItem,
                this.saveSToolStripMenuItem,
                this.toolStripSeparator1,
                this.resetToolStripMenuItem,
                this.toolStripSeparator2,
                this.closeCToolStripMenuItem
            });
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            this.fileFToolStripMenuItem.Size = new Size(51, 20);
            this.fileFToolStripMenuItem.Text = "File(&F)";
            this.loadLToolStripMenuItem.Name = "loadLToolStripMenuItem";
            this.loadLToolStripMenuItem.Size = new Size(127, 22);
            this.loadLToolStripMenuItem.Text = "Load(&L)";
            this.loadLToolStripMenuItem.Click += new EventHandler(this.loadLToolStripMenuItem_Click);
            this.saveAsAToolStripMenuItem.Name = "saveAsAToolStripMenuItem";
            this.saveAsAToolStripMenuItem.Size = new Size(127, 22);
            this.saveAsAToolStripMenuItem.Text = "SaveAs(&A)";
            this.saveAsAToolStripMenuItem.Click += new EventHandler(this.saveAsAToolStripMenuItem_Click);
            this.saveSToolStripMenuItem.Name = "saveSToolStripMenuItem";
            this.saveSToolStripMenuItem.Size = new Size(127, 22);
            this.saveSToolStripMenuItem.Text = "Save(&S)";
            this.saveSToolStripMenuItem.Click += new EventHandler(this.saveSToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(124, 6);
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new Size(127, 22);
            this.resetToolStripMenuItem.Text = "Reset";
            this.resetToolStripMenuItem.Click += new EventHandler(this.resetToolStripMenuItem_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(124, 6);
            this.closeCToolStripMenuItem.Name = "closeCToolStripMenuItem";
            this.closeCToolStripMenuItem.Size = new Size(127, 22);
            this.closeCToolStripMenuItem.Text = "Close(&C)";
            this.closeCToolStripMenuItem.Click += new EventHandler(this.closeCToolStripMenuItem_Click);
            this.detailDToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.equipmentEToolStripMenuItem
            });
            this.detailDToolStripMenuItem.Name = "detailDToolStripMenuItem";
            this.detailDToolStripMenuItem.Size = new Size(65, 20);
            this.detailDToolStripMenuItem.Text = "Detail(&D)";
            this.equipmentEToolStripMenuItem.Name = "equipmentEToolStripMenuItem";
            this.equipmentEToolStripMenuItem.Size = new Size(145, 22);
            this.equipmentEToolStripMenuItem.Text = "Equipment(&E)";
            this.equipmentEToolStripMenuItem.Click += new EventHandler(this.equipmentEToolStripMenuItem_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripStatusLabel1
            });
            this.statusStrip1.Location = new Point(0, 899);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(1264, 22);
            this.statusStrip1.TabIndex = 42;
            this.statusStrip1.Text = "statusStrip1";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1264, 921);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.buttonLoadAs);
            base.Controls.Add(this.buttonSaveAs);
            base.Controls.Add(this.tabControl11);
            base.Controls.Add(this.buttonMachine);
            base.Controls.Add(this.buttonClose);
            base.Controls.Add(this.buttonSave);
            base.Controls.Add(this.menuStrip1);
            base.Font = new Font("Meiryo UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MainMenuStrip = this.menuStrip1;
            base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            base.Name = "FormReflowData";
            base.Text = "Reflow data";
            base.Shown += new EventHandler(this.FormReflowData_Shown);
            this.tabControl11.ResumeLayout(false);
            this.tabPageBasic.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView11).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPageRA.ResumeLayout(false);
            this.groupBoxRA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRA).EndInit();
            this.tabPageRB.ResumeLayout(false);
            this.groupBoxRB2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRB2).EndInit();
            this.groupBoxRB1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRB1).EndInit();
            this.tabPageRC.ResumeLayout(false);
            this.groupBoxRC2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRC2).EndInit();
            this.groupBoxRC1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRC1).EndInit();
            this.tabPageRD.ResumeLayout(false);
            this.groupBoxRD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRD).EndInit();
            this.tabPageRE.ResumeLayout(false);
            this.groupBoxRE3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRE3).EndInit();
            this.groupBoxRE1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRE1).EndInit();
            this.groupBoxRE2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRE2).EndInit();
            this.tabPageRF.ResumeLayout(false);
            this.groupBoxRF2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRF2).EndInit();
            this.groupBoxRF1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRF1).EndInit();
            this.tabPageRG.ResumeLayout(false);
            this.groupBoxRG2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRG2).EndInit();
            this.groupBoxRG1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRG1).EndInit();
            this.tabPageRH.ResumeLayout(false);
            this.groupBoxRH.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRH).EndInit();
            this.tabPageRI.ResumeLayout(false);
            this.groupBoxRI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewRI).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
