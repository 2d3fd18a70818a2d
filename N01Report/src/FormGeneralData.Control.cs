/*
 * Handles the general-data form's grid edits and its File menu and buttons. Edits in the GA, GB1
 * and GB2 grids are range-checked and mirrored between the GB grids and the GC grids for the
 * current setting. The menu and buttons load, save, reset or close the report project.
 * GeneralFileXml holds the item data, which UpdateSettingData fills from every grid before a save.
 * NwsReport owns the project file path and the load and save calls. After a reset, the window is
 * minimized and a one-shot timer later runs AutoResizeCell, which resizes every grid tab by tab
 * and restores the saved window state.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace N01Report
{
    public partial class FormGeneralData : Form
    {
        //-----------------------------
        // tabControl11
        //-----------------------------
        private void dataGridViewGA_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only column 4 is checked. An emptied cell, whose value is null, skips the range
            // check but still resizes the grid.
            if ((e.ColumnIndex == 4) && (dataGridViewGA.CurrentCell.Value != null)) // 項目設定列のみ
            {
                // Check raanges of limits
                double doubleData = CDataTool.GetDoubleData(this.dataGridViewGA.CurrentCell.Value.ToString());
                // Row 6 of GA must lie in 1 to 60. An entry such as 75 shows the range message,
                // and the cell is set back to the value from GetNwsSamplingTime in GeneralFileXml.
                if(e.RowIndex == 6)
                {
                    if (!CDataTool.IsWithinRange(doubleData, 1.0, 60.0))
                    {
                        MessageBox.Show(CText2.TextMessage.RangeError + "\n" + 1.0 + "~" + 60.0);
                        this.dataGridViewGA.CurrentCell.Value = this.GeneralFileXml.GetNwsSamplingTime().ToString();
                    }
                }
            }

            // Cellのサイズ調整
            ((DataGridView)sender).AutoResizeColumns();
            ((DataGridView)sender).AutoResizeRows(); // 20210913
        }

        /// <summary>
        /// Handles the GB1 rows that drive other grids. Row 3 (zone count, 1 to 20) resizes GB2 and
        /// GC2. Row 4 (setting count, 1 to 10) refills the GB views from the GC grids. Row 5 is
        /// copied into GC1. A rejected or cancelled edit puts back the value held in
        /// GeneralFileXml.
        /// </summary>
        private void dataGridViewGB1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == 4) && (dataGridViewGB1.CurrentCell.Value != null)) // 項目設定列のみ
            {
                double doubleData = CDataTool.GetDoubleData(this.dataGridViewGB1.CurrentCell.Value.ToString());
                switch (e.RowIndex) // 行番号
                {
                    case 3: // Zone数が変更
                        if (CDataTool.IsWithinRange(doubleData, 1.0, 20.0))
                        {
                            if (MessageBox.Show(CText2.TextMessage.ChangeZoneCount, this.Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                CGeneralXml.CItemGroupList itemGroupList = this.GeneralFileXml.ItemGroupList;
                                // The new count is read back from the cell through
                                // GetViewZoneCount, which clamps it to 1..20. GB2 and GC2
                                // therefore get the same count that the copy loops use as their
                                // column limit.
                                CDataTool.UpdateData(this.dataGridViewGB2, this.GetViewZoneCount(), itemGroupList.EquipmentInformationGB[1]); // 行数を更新
                                CDataTool.UpdateData(this.dataGridViewGC2, this.GetViewZoneCount(), itemGroupList.SetPointGC[1]); // 行数を更新
                            }
                            else
                            {
                                this.dataGridViewGB1.CurrentCell.Value = this.GeneralFileXml.GetZoneCount().ToString();
                            }
                        }
                        else
                        {
                            MessageBox.Show(CText2.TextMessage.RangeError + "\n" + 1 + "~" + 20);
                            this.dataGridViewGB1.CurrentCell.Value = this.GeneralFileXml.GetZoneCount().ToString();
                        }
                        break;
                    case 4: // Setting数が変更
                        if (CDataTool.IsWithinRange(doubleData, 1.0, 10.0))
                        {
                            if (MessageBox.Show(CText2.TextMessage.ChangeRecipeNumber, this.Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                // GetViewRecipeNumber now returns the new setting, so GB1 row 5
                                // and GB2 rows 0 to 2 are refilled from that setting's column in
                                // GC1 and its three-row block in GC2.
                                this.UpdateViewSetPoint1ToEquipmentInformation1();
                                this.UpdateViewSetPoint2ToEquipmentInformation2();
                            }
                            else
                            {
                                this.dataGridViewGB1.CurrentCell.Value = this.GeneralFileXml.GetRecipeNumber().ToString();
                            }
                        }
                        else
                        {
                            MessageBox.Show(CText2.TextMessage.RangeError + "\n" + 1 + "~" + 10);
                            this.dataGridViewGB1.CurrentCell.Value = this.GeneralFileXml.GetRecipeNumber().ToString();
                        }
                        break;
                    case 5: // 測定波長設定
                        // Row 5 was edited directly, so its value is written into the GC1 column
                        // of the current setting.
                        this.UpdateViewEquipmentInformation1ToSetPoint1();
                        break;
                    default:
                        break;
                }
            }

            // Cellのサイズ調整
            ((DataGridView)sender).AutoResizeColumns();
            ((DataGridView)sender).AutoResizeRows(); // 20210913
        }

        private void dataGridViewGB2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only rows 0 to 2 of GB2 are mirrored. They map onto the three GC2 rows of the
            // current setting.
            switch (e.RowIndex)
            {
                case 0:
                case 1:
                case 2:
                    this.UpdateViewEquipmentInformation2ToSetPoint2();
                    break;
                default:
                    break;
            }
        }

        private void dataGridViewGC1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes GB1 row 5 from the current setting's GC1 column. This runs after an edit
            // to any GC1 cell, not only that column.
            this.UpdateViewSetPoint1ToEquipmentInformation1();
        }
        private void dataGridViewGC2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes GB2 rows 0 to 2 from the current setting's block in GC2 after any GC2
            // edit.
            this.UpdateViewSetPoint2ToEquipmentInformation2();
        }

        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Wired to the GD and GE grids. Key handling is left to CReportTool.KeyDown.
            CReportTool.KeyDown(sender, e);
        }

        private void loadLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XML files (*.xml;*.XML)|*.xml;*.XML";
            // The dialog opens in the Report\Project folder under the startup path, with the
            // current project file name preselected.
            ofd.InitialDirectory = System.Windows.Forms.Application.StartupPath + @"\Report\Project"; // 20221103
            ofd.FileName = Path.GetFileName(this.NwsReport.ReportProjectFilePathAndName);
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The stored path changes only when loading succeeds, but the title and all grids
                // are refreshed either way.
                if (this.NwsReport.LoadReportProjectFile(ofd.FileName))
                {
                    this.NwsReport.ReportProjectFilePathAndName = ofd.FileName;
                }

                this.UpdateTitleText();
                this.UpdateView();
            }
        }

        private void saveSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Because of the &&, the project is saved only if UpdateSettingData reports a changed
            // grid. IsChangedInChildwindow is set only after a successful save, and the form
            // closes in every case.
            if( this.UpdateSettingData() && this.NwsReport.SaveReportProjectFile() )
            {
                this.NwsReport.IsChangedInChildwindow = true; // 20210403 
            }
            this.Close();
        }
        /// <summary>
        /// Copies every grid back into GeneralFileXml and returns true if any copy reported a
        /// change. Each copy has its own if, so all eight copies run even after one returns true.
        /// </summary>
        private bool UpdateSettingData()
        {
            bool isChanged = false; // 20210912

            CGeneralXml.CItemGroupList itemGroupList = this.GeneralFileXml.ItemGroupList;

            // Channel text
            if( CDataTool.GetChannelTextList(dataGridView11, this.GeneralFileXml.BaseSetting.ChannelTextList) ) // 20210402
            {
                isChanged = true;
            }

            // GA
            if (CDataTool.GetSetting(this.dataGridViewGA, 0, itemGroupList.MeasureInformationGA[0].ItemArray))
            {
                isChanged = true;
            }

            // GB1
            if (CDataTool.GetSetting(this.dataGridViewGB1, 0, itemGroupList.EquipmentInformationGB[0].ItemArray))
            {
                isChanged = true;
            }

            // GB2
            if (CDataTool.GetSetting(this.dataGridViewGB2, 0, itemGroupList.EquipmentInformationGB[1].ItemArray))
            {
                isChanged = true;
            }

            // GC1
            if (CDataTool.GetSetting(this.dataGridViewGC1, 0, itemGroupList.SetPointGC[0].ItemArray))
            {
                isChanged = true;
            }

            // GC2
            if (CDataTool.GetSetting(this.dataGridViewGC2, 0, itemGroupList.SetPointGC[1].ItemArray))
            {
                isChanged = true;
            }

            // GD 20210922
            if (CDataTool.GetSetting(this.dataGridViewGD, 0, itemGroupList.StatisticResultGD[0].ItemArray))
            {
                isChanged = true;
            }

            // GE 20210922
            if (CDataTool.GetSetting(this.dataGridViewGE, 0, itemGroupList.MeasureResultGE[0].ItemArray))
            {
                isChanged = true;
            }

            // Zone数を更新
            int zoneCount;
            // The zone count comes from GB item 0, array entry 3. If the text does not parse,
            // TryParse leaves zoneCount at 0 and that 0 is passed on. The GB and GC items at index
            // 1 are then updated with it.
            int.TryParse(itemGroupList.EquipmentInformationGB[0].ItemArray[3].DataList[0].ToString(), out zoneCount);
            CDataTool.UpdateZoneCount(itemGroupList.EquipmentInformationGB[1], zoneCount);
            CDataTool.UpdateZoneCount(itemGroupList.SetPointGC[1], zoneCount);

            return isChanged;
        }

        private void saveAsAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = System.Windows.Forms.Application.StartupPath + @"\Report\Project"; // 20221103
            sfd.Filter = "XML files (*.xml;*.XML)|*.xml;*.XML";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The result is not checked here, so Save As writes the file whether or not any
                // grid changed.
                this.UpdateSettingData();

                // Only a successful save switches the project path and sets
                // IsChangedInChildwindow.
                if (this.NwsReport.SaveReportProjectFile(sfd.FileName))
                {
                    this.NwsReport.ReportProjectFilePathAndName = sfd.FileName;
                    this.NwsReport.IsChangedInChildwindow = true; // 20210403
                }
                this.UpdateTitleText();
            }
        }

        // Reset
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On Yes, the project is reset and saved through NwsReport. The form is then rebuilt
            // in the same order as the constructor: minimize, refresh, and resize later.
            if (MessageBox.Show(CText2.TextMessage.ConfirmResetReportSetting, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.NwsReport.ResetAndSaveReportProject();

                // コントロールが起動時に誤動作しないようにLastWindowState保存と起動直後のサイズ設定を行う
                this.LastWindowState = this.WindowState;
                // The rebuild runs minimized. AutoResizeCell restores LastWindowState once the
                // timer fires.
                this.WindowState = FormWindowState.Minimized;

                this.UpdateFrame();
                this.UpdateTitleText();
                this.UpdateView();

                // Cellのサイズ調整
                this.timer1.Interval = 100; // 20210727
                // timer1_Tick stops the timer before resizing, so AutoResizeCell runs once, about
                // 100 ms after each reset.
                this.timer1.Start();
            }
        }

        // Closeを選択
        private void closeCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs when the form is first shown and undoes the minimize set in the constructor.
        /// </summary>
        private void FormGeneralData_Shown(object sender, EventArgs e)
        {
            // Cellのサイズ調整
            this.AutoResizeCell();
        }
        private void timer1_Tick(object sender, EventArgs e) // 20210727
        {
            this.timer1.Stop();
            this.AutoResizeCell();
        }

        /// <summary>
        /// Selects each tab from 5 down to 0, so every grid is resized while its tab page is
        /// selected. It then restores the previous tab and the window state. The indexes follow the
        /// order in which the pages were added: 0 basic, 1 GA, 2 GB, 3 GC, 4 GD, 5 GE.
        /// </summary>
        private void AutoResizeCell()
        {
            int selectedIndex = this.tabControl11.SelectedIndex;

            this.tabControl11.SelectedIndex = 5;
            this.dataGridViewGE.AutoResizeColumns(); 

            this.tabControl11.SelectedIndex = 4;
            this.dataGridViewGD.AutoResizeColumns(); 

            this.tabControl11.SelectedIndex = 3;
            this.dataGridViewGC2.AutoResizeColumns(); this.dataGridViewGC1.AutoResizeColumns(); 

            this.tabControl11.SelectedIndex = 2;
            this.dataGridViewGB2.AutoResizeColumns(); this.dataGridViewGB1.AutoResizeColumns(); this.dataGridViewGB1.AutoResizeRows();

            this.tabControl11.SelectedIndex = 1;
            this.dataGridViewGA.AutoResizeColumns(); this.dataGridViewGA.AutoResizeRows();

            this.tabControl11.SelectedIndex = 0; 
            this.dataGridView11.AutoResizeColumns(); 

            this.tabControl11.SelectedIndex = selectedIndex;
            // Restoring LastWindowState here ends the minimized phase started by the constructor
            // or by a reset.
            this.WindowState = LastWindowState;

            // Bring to front
            this.TopMost = true; this.TopMost = false;
        }
    }
}
