/*
 * Builds the general-data form and moves data between GeneralFileXml and its grids. The
 * constructor labels the controls, minimizes the window, and fills every tab through UpdateFrame,
 * UpdateTitleText and UpdateView. GB1 holds the zone count in row 3 and the setting count in row
 * 4. GetViewZoneCount and GetViewRecipeNumber read and clamp these two values. The four copy
 * methods use them to map between the single-setting GB views and the all-settings GC grids, where
 * GC1 has one column per setting and GC2 has three rows per setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace N01Report
{
    public partial class FormGeneralData : Form
    {
        private CNwsReport NwsReport { get; set; }
        private CGeneralXml GeneralFileXml { get; set; }
        /// <summary>
        /// Window state saved before the temporary minimize and restored by AutoResizeCell.
        /// </summary>
        private FormWindowState LastWindowState { get; set; }
        private CItemTool.CIndicateMark IndicateMarkSample { get; set; }

        public FormGeneralData(CNwsReport nwsReport)
        {
            InitializeComponent();

            this.NwsReport = nwsReport;
            this.fileFToolStripMenuItem.Text = CText2.TextResource.MenuFile;
            this.GeneralFileXml = this.NwsReport.GeneralFileXml;
            this.loadLToolStripMenuItem.Text = this.buttonLoadAs.Text = CText2.TextResource.ButtonLoad;
            this.saveAsAToolStripMenuItem.Text = this.buttonSaveAs.Text = CText2.TextResource.ButtonSaveAs;
            this.saveSToolStripMenuItem.Text = this.buttonSave.Text = CText2.TextResource.ButtonSaveAndClose;
            this.resetToolStripMenuItem.Text = CText2.TextResource.ResetReportSetting;
            this.closeCToolStripMenuItem.Text = this.buttonClose.Text = CText2.TextResource.ButtonClose;
            this.toolStripStatusLabel1.Text = CText2.TextStatus.DataSetting;
            this.groupBox1.Text = "1:" + CText2.TextReportSettingItem.BaseSetting.ChannelText;

            // コントロールが起動時に誤動作しないようにLastWindowState保存と起動直後のサイズ設定を行う
            this.LastWindowState = this.WindowState;
            // Starts minimized so the grids are filled out of view. FormGeneralData_Shown then
            // calls AutoResizeCell, which restores LastWindowState.
            this.WindowState = FormWindowState.Minimized;

            this.IndicateMarkSample = new CItemTool.CIndicateMark(this.GeneralFileXml.BaseSetting.IndicateMark);

            this.UpdateFrame();
            this.UpdateTitleText();
            this.UpdateView();
        }

        private void UpdateFrame()
        {
            // Tab indexes 0 to 5 are basic, GA, GB, GC, GD and GE, the order in which the designer
            // adds the pages.
            tabControl11.TabPages[0].Text = CText2.TextReportSettingItem.TabControl.ReportInformation;
            tabControl11.TabPages[1].Text = "A. " + CText2.TextReportSettingItem.TabControl.MeasureInformation;
            groupBoxGA.Text = "1:" + NwsReport.GeneralFileXml.ItemGroupList.MeasureInformationGA[0].Title;
            tabControl11.TabPages[2].Text = "B. " + CText2.TextReportSettingItem.TabControl.EquipmentInformation;
            groupBoxGB1.Text = "1:" + NwsReport.GeneralFileXml.ItemGroupList.EquipmentInformationGB[0].Title;
            groupBoxGB2.Text = "2:" + NwsReport.GeneralFileXml.ItemGroupList.EquipmentInformationGB[1].Title;
            tabControl11.TabPages[3].Text = "C. " + CText2.TextReportSettingItem.TabControl.SetPoint;
            groupBoxGC1.Text = "1:" + NwsReport.GeneralFileXml.ItemGroupList.SetPointGC[0].Title;
            groupBoxGC2.Text = "2:" + NwsReport.GeneralFileXml.ItemGroupList.SetPointGC[1].Title;
            tabControl11.TabPages[4].Text = "D. " + CText2.TextReportSettingItem.TabControl.StatisticResult;
            groupBoxGD.Text = "1:" + NwsReport.GeneralFileXml.ItemGroupList.StatisticResultGD[0].Title;
            tabControl11.TabPages[5].Text = "E. " + CText2.TextReportSettingItem.TabControl.MeasureResult;
            groupBoxGE.Text = "1:" + NwsReport.GeneralFileXml.ItemGroupList.MeasureResultGE[0].Title;
        }
        private void UpdateTitleText()
        {
            this.Text = CText2.TextReportSettingItem.BaseSetting.GeneralMode + " " + CText2.TextReportSettingItem.BaseSetting.ReportData + " [" + Path.GetFileName(this.NwsReport.ReportProjectFilePathAndName + "] " + this.GeneralFileXml.BaseSetting.ReportProjectName); // 20210403
        }

        private void UpdateView()
        {
            CItemTool.UpdateChannelText(dataGridView11, this.GeneralFileXml.BaseSetting.ChannelTextList); // 20210402

            // GA
            dataGridViewGA.DefaultCellStyle.WrapMode = DataGridViewTriState.True; // 20210728
            // GA and GB1 are built with a count of 1. GB2 and GC2 take the zone count read from
            // GB1, so GB1 must be filled first.
            CDataTool.UpdateData(dataGridViewGA, 1, this.GeneralFileXml.ItemGroupList.MeasureInformationGA[0]);

            // Limits of GA 20210913
            dataGridViewGA[4, 3].ReadOnly = true; dataGridViewGA[4, 3].Style.BackColor = Color.Gainsboro;
            // DataGridView indexers take the column first, so these lock column 4 of rows 3 and 4.
            dataGridViewGA[4, 4].ReadOnly = true; dataGridViewGA[4, 4].Style.BackColor = Color.Gainsboro;

            // GB
            dataGridViewGB1.DefaultCellStyle.WrapMode = DataGridViewTriState.True; // 20210728
            CDataTool.UpdateData(dataGridViewGB1, 1, this.GeneralFileXml.ItemGroupList.EquipmentInformationGB[0]);
            CDataTool.UpdateData(dataGridViewGB2, this.GetViewZoneCount(), this.GeneralFileXml.ItemGroupList.EquipmentInformationGB[1]);

            // GC
            CDataTool.UpdateData(dataGridViewGC1, 10, this.GeneralFileXml.ItemGroupList.SetPointGC[0]);
            // GC1, just above, uses 10, the upper limit GetViewRecipeNumber clamps to. This keeps
            // column 4 + (setting - 1) within columns 4 to 13.
            CDataTool.UpdateData(dataGridViewGC2, this.GetViewZoneCount(), this.GeneralFileXml.ItemGroupList.SetPointGC[1]); // Zone数により行数が異なるため設定が必要

            // GD
            CDataTool.UpdateData(dataGridViewGD, 6, this.GeneralFileXml.ItemGroupList.StatisticResultGD[0]);

            // GE
            CDataTool.UpdateData(dataGridViewGE, 6, this.GeneralFileXml.ItemGroupList.MeasureResultGE[0]);

            // View update of Zone count
            this.UpdateViewByZone();
        }

        // Zone数に基づいて各項目を更新する
        private void UpdateViewByZone()
        {
            // Runs last in UpdateView, so GB2 ends up sized by the zone count from GeneralFileXml
            // rather than the grid value used earlier.
            int zoneCount = this.GeneralFileXml.GetZoneCount();
            CDataTool.UpdateData(dataGridViewGB2, zoneCount, this.GeneralFileXml.ItemGroupList.EquipmentInformationGB[1] );
        }

        // Setting数を更新する
        private void UpdateViewSetPoint1ToEquipmentInformation1()
        {
            // Copies the current setting's GC1 value into GB1 row 5, column 4. For setting 2, for
            // example, it reads GC1 column 5.
            this.dataGridViewGB1.Rows[5].Cells[4].Value = this.dataGridViewGC1.Rows[0].Cells[4 + (this.GetViewRecipeNumber() - 1)].Value;
        }
        private void UpdateViewSetPoint2ToEquipmentInformation2()
        {
            // GC2 stores three rows per setting. Setting 3 gives rowCount 6, so GC2 rows 6 to 8
            // fill GB2 rows 0 to 2. Zone columns start at 4, so 5 zones copy columns 4 to 8.
            int rowCount = 3 * (this.GetViewRecipeNumber() - 1);
            int columnCount = this.GetViewZoneCount();
            for (int column = 0; column < columnCount; column++) {
                this.dataGridViewGB2.Rows[0].Cells[4 + column].Value = this.dataGridViewGC2.Rows[0 + rowCount].Cells[4 + column].Value;
                this.dataGridViewGB2.Rows[1].Cells[4 + column].Value = this.dataGridViewGC2.Rows[1 + rowCount].Cells[4 + column].Value;
                this.dataGridViewGB2.Rows[2].Cells[4 + column].Value = this.dataGridViewGC2.Rows[2 + rowCount].Cells[4 + column].Value;
            }
        }
        private void UpdateViewEquipmentInformation1ToSetPoint1()
        {
            // Reverse of UpdateViewSetPoint1ToEquipmentInformation1: GB1 row 5 (4+1) is written to
            // the GC1 column of the current setting.
            this.dataGridViewGC1.Rows[0].Cells[4 + (this.GetViewRecipeNumber() - 1)].Value = this.dataGridViewGB1.Rows[4+1].Cells[4].Value;
        }
        private void UpdateViewEquipmentInformation2ToSetPoint2()
        {
            // Same mapping as UpdateViewSetPoint2ToEquipmentInformation2, in the other direction:
            // GB2 rows 0 to 2 go to the current setting's three-row block in GC2.
            int rowCount = 3 * (this.GetViewRecipeNumber() - 1);
            int columnCount = this.GetViewZoneCount();
            for (int column = 0; column < columnCount; column++) {
                this.dataGridViewGC2.Rows[0 + rowCount].Cells[4 + column].Value = this.dataGridViewGB2.Rows[0].Cells[4 + column].Value;
                this.dataGridViewGC2.Rows[1 + rowCount].Cells[4 + column].Value = this.dataGridViewGB2.Rows[1].Cells[4 + column].Value;
                this.dataGridViewGC2.Rows[2 + rowCount].Cells[4 + column].Value = this.dataGridViewGB2.Rows[2].Cells[4 + column].Value;
            }
        }

        // ViewのZone数
        private int GetViewZoneCount()
        {
            // Parses GB1 row 3, column 4 and clamps the result to 1..20: 0 gives 1, 25 gives 20,
            // and 7 stays 7. ToString is called on the cell value, so that value must not be null.
            int zoneCount = CDataTool.GetIntData(this.dataGridViewGB1.Rows[3].Cells[4].Value.ToString());
            if (zoneCount < 1) {
                return 1;
            }
            else if (20 < zoneCount) {
                return 20;
            }
            else {
                return zoneCount;
            }
        }

        // Ⅰ型Setting数
        private int GetViewRecipeNumber()
        {
            // Works the same way for row 4, clamped to 1..10. This keeps setting-based offsets
            // within GC1 columns 4 to 13 and GC2 rows 0 to 29.
            int recipeCount = CDataTool.GetIntData(this.dataGridViewGB1.Rows[4].Cells[4].Value.ToString());
            if (recipeCount < 1)
            {
                return 1;
            }
            else if (10 < recipeCount)
            {
                return 10;
            }
            else
            {
                return recipeCount;
            }
        }
    }
}
