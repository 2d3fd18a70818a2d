/*
 * Shows a report in a window with two tabs. The constructor builds five grids for the first tab
 * and two for the second, sets the tab titles, starts the window minimized and calls UpdateView.
 * UpdateView fills each grid from the report's item groups, removes any tab whose grids all have
 * no rows, and places the grids of each kept tab through AdjustPlacement. When the form is shown,
 * cells are auto-sized and the earlier window state is restored. Saving writes CSV or XLSX
 * depending on the file extension and shows an error message when the write fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using System.Windows.Forms;
using System.Drawing.Printing;

namespace N01Report
{
  public class FormGeneralReportStandard : Form
  {
    #region PrivateMembers

    private CNwsReport NwsReport { get; set; }
    private FormWindowState LastWindowState { get; set; }
    /// <summary>
    /// The outer list at index 0 holds the first tab's grids in TABLE1 order, and index 1 holds the
    /// second tab's grids in TABLE2 order. UpdateView and AdjustPlacement both index into this
    /// layout.
    /// </summary>
    private List<List<DataGridView>> DataGridViewListList { get; set; }
    private CAdjustTable AdjustTable { get; set; }
    /// <summary>
    /// Captured in the constructor and passed as the reference width for every grid placement.
    /// </summary>
    private Int32 OriginalTabControlWidth { get; set; }

    #endregion

    #region Constructors

    public FormGeneralReportStandard( CNwsReport nwsReport)
    {
      InitializeComponent();

      this.NwsReport = nwsReport;
      this.DataGridViewListList = new List<List<DataGridView>>();

      // These counts must match the member counts of TABLE1 (5) and TABLE2 (2), because grids are
      // looked up by those enum values.
      AppendDataGridViewListList(5);
      AppendDataGridViewListList(2);

      this.AdjustTable = new CAdjustTable();

      this.OriginalTabControlWidth = tabControl21.Width;
      this.Text = CText2.TextResource.ResultDetail;
      // TABLE1 values double as tab indexes here, so GA (0) titles the first tab and GB1 (1) the
      // second. This runs before UpdateView can remove either page.
      tabControl21.TabPages[(Int32)TABLE1.GA].Text = nwsReport.GeneralFileXml.BaseSetting.PageTitleList[0];
      tabControl21.TabPages[(Int32)TABLE1.GB1].Text = nwsReport.GeneralFileXml.BaseSetting.PageTitleList[1];
      this.buttonSave.Text = CText2.TextResource.ButtonSave;
      this.buttonClose.Text = CText2.TextResource.ButtonClose;

      // Saves the designed state so the Shown handler can restore it after the grids are sized
      // while the window is minimized.
      this.LastWindowState = this.WindowState;
      this.WindowState = FormWindowState.Minimized;
      UpdateView();
    }

    private void AppendDataGridViewListList(Int32 count)
    {
      var dataGridViewList = new List<DataGridView>();
      for (var i=0; i< count; i++)
      {
        dataGridViewList.Add(CTablePage.CreateDataGridView());
      }
      this.DataGridViewListList.Add(dataGridViewList);
    }
    
    /// <summary>
    /// Member order sets each grid's position in the first list, from GA at 0 to GE at 4.
    /// </summary>
    private enum TABLE1
    {
        GA, GB1, GB2, GD, GE
    };
    private enum TABLE2
    {
      GC1, GC2
    };

    #endregion

    #region Eventhandlers

    public void UpdateView()
    {
      var indexTabPage = 0;
      List<DataGridView> dataGridViewList;
      CGeneralXml.CItemGroupList item_group_list = NwsReport.GeneralFileXml.ItemGroupList;
      CItemTool.CIndicateMark indicateMark = NwsReport.GeneralFileXml.BaseSetting.IndicateMark;

      // TabPage1
      dataGridViewList = this.DataGridViewListList[0];
      CReportStandard.UpdateReportView(dataGridViewList[(Int32)TABLE1.GA], item_group_list.MeasureInformationGA[0], indicateMark);
      CReportStandard.UpdateReportView(dataGridViewList[(Int32)TABLE1.GB1], item_group_list.EquipmentInformationGB[0], indicateMark);
      CReportStandard.UpdateReportView(dataGridViewList[(Int32)TABLE1.GB2], item_group_list.EquipmentInformationGB[1], indicateMark);
      CReportStandard.UpdateReportView(dataGridViewList[(Int32)TABLE1.GD], item_group_list.StatisticResultGD[0], indicateMark);
      CReportStandard.UpdateReportView(dataGridViewList[(Int32)TABLE1.GE], item_group_list.MeasureResultGE[0], indicateMark);
      // A tab with no rows in any of its grids is removed rather than shown empty.
      if (IsEnablePage(dataGridViewList) == false)
      {
        tabControl21.TabPages.Remove(tabPage1);
      }
      else
      {
        // Returns 1, which is the second tab's index when the first tab is kept.
        indexTabPage = AdjustPlacement(indexTabPage, 0);
      }
      // TabPage2
      dataGridViewList = this.DataGridViewListList[1];
      CReportStandard.UpdateReportView(dataGridViewList[(Int32)TABLE2.GC1], item_group_list.SetPointGC[0], indicateMark);
      CReportStandard.UpdateReportView(dataGridViewList[(Int32)TABLE2.GC2], item_group_list.SetPointGC[1], indicateMark);
      if (IsEnablePage(dataGridViewList) == false)
      {
        tabControl21.TabPages.Remove(tabPage2);
      }
      else
      {
        // If page 1 was removed, indexTabPage is still 0, which is now page 2's position.
        AdjustPlacement(indexTabPage, 1);
      }

      this.toolStripStatusLabel1.Text = "";
    }

    /// <summary>
    /// Returns true at the first grid with at least one row. An empty list, or one whose grids all
    /// have zero rows, gives false.
    /// </summary>
    private Boolean IsEnablePage(List<DataGridView> dataGridViewList)
    {
      foreach (var tmp in dataGridViewList)
      {
        if (0 < tmp.Rows.Count) return true;
      }
      return false;
    }

    /// <summary>
    /// Resets AdjustTable, then sizes each grid of list indexList and adds it to the tab at
    /// indexTabPage in list order. Returns the next tab index, for example 0 becomes 1.
    /// </summary>
    private Int32 AdjustPlacement(Int32 indexTabPage, Int32 indexList)
    {
      this.AdjustTable.Initial();
      foreach (var tmp in this.DataGridViewListList[indexList])
      {
        this.AdjustTable.AdjustPlacementTable(tmp, this.OriginalTabControlWidth, 0);
        tabControl21.TabPages[indexTabPage].Controls.Add(tmp);
      }
      indexTabPage += 1;
      return indexTabPage;
    }


    private void saveSToolStripMenuItem_Click(Object sender, EventArgs e)
    {
      var isWriteEnable = true;

      var sfdlg = new SaveFileDialog();
      sfdlg.InitialDirectory = Application.StartupPath + "\\Report";
      sfdlg.Filter = "Excel files (*.xlsx;*XLSX)|*.xlsx;*XLSX|CSV files (*.csv;*.CSV)|*.csv;*.CSV|other (*.*)|*.*";

      if (sfdlg.ShowDialog() == DialogResult.OK)
      {
        Cursor cur = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        this.toolStripStatusLabel1.Text = Path.GetFileName(sfdlg.FileName) + CText2.TextMessage.Saving;

        // The output image is created for every file that is chosen, before the extension is
        // checked.
        CReportStandard.CreateOutputFileImage(NwsReport, NwsReport.GeneralFileXml.ItemGroupListList);

        // Upper-casing lets ".csv" and ".CSV" take the same case. Any other extension, such as
        // ".txt", sets isWriteEnable to false.
        var extention = Path.GetExtension(sfdlg.FileName.ToUpper());
        switch (extention)
        {
          case ".CSV":
            var csv = new CReportCsv(NwsReport);
            isWriteEnable = csv.Save(sfdlg.FileName, NwsReport.GeneralFileXml.BaseSetting);
            break;
          case ".XLSX":
            var report_excel = new CReportExcel(NwsReport);
            // The form stays on top only while the Excel save runs.
            this.TopMost = true;
            isWriteEnable = report_excel.Save(sfdlg.FileName, NwsReport.GeneralFileXml.BaseSetting);
            this.TopMost = false;
            break;
          default:
            isWriteEnable = false;
            break;
        }
        // The status changes to the saved text whatever the result, and a false result is reported
        // by the message box below.
        this.toolStripStatusLabel1.Text = Path.GetFileName(sfdlg.FileName) + CText2.TextMessage.Saved;
        Cursor.Current = cur;
      }

      // Cancelling the dialog leaves isWriteEnable true, so no message appears.
      if (isWriteEnable == false)
      {
        MessageBox.Show(CText2.TextMessage.FileWriteError + ":" + sfdlg.FileName);
      }
    }

    private void closeCToolStripMenuItem_Click(Object sender, EventArgs e)
    {
      Close();
    }

    private void FormGeneralReport_Shown(Object sender, EventArgs e)
    {
      // Sizing runs while the window is still minimized, and the saved window state is restored
      // afterwards.
      CTablePage.AutoResizeCell(tabControl21, this.DataGridViewListList);
      this.WindowState = LastWindowState;
      // Setting TopMost to true and then back to false brings the form to the front without
      // keeping it on top.
      this.TopMost = true;
      this.TopMost = false;
    }

    #endregion

    #region Designer generated code


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Only the designer's component container is released here; the grids are owned by the tab
      // pages' control collections.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FormGeneralReportStandard));
      statusStrip1 = new StatusStrip();
      buttonClose = new Button();
      tabControl21 = new TabControl();
      tabPage1 = new TabPage();
      tabPage2 = new TabPage();
      buttonSave = new Button();
      toolStripStatusLabel1 = new ToolStripStatusLabel();
      statusStrip1.SuspendLayout();
      tabControl21.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusStrip1
      // 
      statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1 });
      statusStrip1.Location = new Point(0, 899);
      statusStrip1.Name = "statusStrip1";
      statusStrip1.Padding = new Padding(1, 0, 16, 0);
      statusStrip1.Size = new Size(1008, 22);
      statusStrip1.TabIndex = 3;
      statusStrip1.Text = "statusStrip1";
      // 
      // buttonClose
      // 
      buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      buttonClose.Location = new Point(921, 872);
      buttonClose.Margin = new Padding(3, 4, 3, 4);
      buttonClose.Name = "buttonClose";
      buttonClose.Size = new Size(75, 23);
      buttonClose.TabIndex = 23;
      buttonClose.Text = "Close(&C)";
      buttonClose.UseVisualStyleBackColor = true;
      buttonClose.Click += closeCToolStripMenuItem_Click;
      // 
      // tabControl21
      // 
      tabControl21.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tabControl21.Controls.Add(tabPage1);
      tabControl21.Controls.Add(tabPage2);
      tabControl21.Location = new Point(12, 13);
      tabControl21.Margin = new Padding(3, 4, 3, 4);
      tabControl21.Name = "tabControl21";
      tabControl21.SelectedIndex = 0;
      tabControl21.Size = new Size(982, 851);
      tabControl21.TabIndex = 10;
      // 
      // tabPage1
      // 
      tabPage1.Location = new Point(4, 24);
      tabPage1.Margin = new Padding(3, 4, 3, 4);
      tabPage1.Name = "tabPage1";
      tabPage1.Padding = new Padding(3, 4, 3, 4);
      tabPage1.Size = new Size(974, 823);
      tabPage1.TabIndex = 0;
      tabPage1.Text = "tabPage1";
      tabPage1.UseVisualStyleBackColor = true;
      // 
      // tabPage2
      // 
      tabPage2.Location = new Point(4, 24);
      tabPage2.Margin = new Padding(3, 4, 3, 4);
      tabPage2.Name = "tabPage2";
      tabPage2.Padding = new Padding(3, 4, 3, 4);
      tabPage2.Size = new Size(974, 823);
      tabPage2.TabIndex = 1;
      tabPage2.Text = "tabPage2";
      tabPage2.UseVisualStyleBackColor = true;
      // 
      // buttonSave
      // 
      buttonSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      buttonSave.Location = new Point(840, 872);
      buttonSave.Margin = new Padding(3, 4, 3, 4);
      buttonSave.Name = "buttonSave";
      buttonSave.Size = new Size(75, 23);
      buttonSave.TabIndex = 21;
      buttonSave.Text = "Save(&S)";
      buttonSave.UseVisualStyleBackColor = true;
      buttonSave.Click += saveSToolStripMenuItem_Click;
      // 
      // toolStripStatusLabel1
      // 
      toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      toolStripStatusLabel1.Size = new Size(118, 17);
      toolStripStatusLabel1.Text = "toolStripStatusLabel1";
      // 
      // FormGeneralReportStandard
      // 
      AutoScaleDimensions = new SizeF(7F, 15F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(1008, 921);
      Controls.Add(buttonSave);
      Controls.Add(tabControl21);
      Controls.Add(buttonClose);
      Controls.Add(statusStrip1);
      Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
      Icon = (Icon)resources.GetObject("$this.Icon");
      Margin = new Padding(3, 4, 3, 4);
      Name = "FormGeneralReportStandard";
      Text = "Report";
      Shown += FormGeneralReport_Shown;
      statusStrip1.ResumeLayout(false);
      statusStrip1.PerformLayout();
      tabControl21.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private IContainer components;
    private StatusStrip statusStrip1;
    private Button buttonClose;
    private TabControl tabControl21;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private Button buttonSave;
    private ToolStripStatusLabel toolStripStatusLabel1;
  }
}
