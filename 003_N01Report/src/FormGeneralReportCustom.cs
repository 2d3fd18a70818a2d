using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace N01Report
{
    /// <summary>
    /// Report window of the general mode in the custom layout: one tab per page, one grid per
    /// table, and Save as CSV or Excel.
    /// </summary>
    public partial class FormGeneralReportCustom : Form
    {
        private CNwsReport NwsReport { get; set; }
        private FormWindowState LastWindowState { get; set; }

        /// <summary>
        /// Grids of the tabs, in tab order (pages without a table have no tab).
        /// </summary>
        private List<List<DataGridView>> DataGridViewListList { get; set; }

        public FormGeneralReportCustom(CNwsReport nwsReport)
        {
            InitializeComponent();

            this.NwsReport = nwsReport;

            this.Text = CText2.TextResource.ResultDetail;
            this.buttonSave.Text = CText2.TextResource.ButtonSave;
            this.buttonClose.Text = CText2.TextResource.ButtonClose;

            // カスタム出力：ページ毎に1つのタブ、表毎に1つのグリッド
            CItemTool.CBaseSetting baseSetting = nwsReport.GeneralFileXml.BaseSetting;
            CTablePage tablePage = CReportView.CreateTablePage(nwsReport.GeneralFileXml.ItemGroupListList, baseSetting);
            this.DataGridViewListList = CReportView.CreateTabPages(this.tabControl21,
                CReportView.CreateCustomView(tablePage, baseSetting.IndicateMark), baseSetting.PageTitleList);

            this.toolStripStatusLabel1.Text = "";

            // The form starts minimized while the grids fill, and Shown restores the state after
            // the cells are sized (as FormGeneralReportStandard).
            this.LastWindowState = this.WindowState;
            this.WindowState = FormWindowState.Minimized;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            CReportView.SaveReport(this, this.toolStripStatusLabel1, this.NwsReport,
                this.NwsReport.GeneralFileXml.ItemGroupListList, this.NwsReport.GeneralFileXml.BaseSetting, false);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormGeneralReportCustom_Shown(object sender, EventArgs e)
        {
            CTablePage.AutoResizeCell(this.tabControl21, this.DataGridViewListList);
            this.WindowState = this.LastWindowState;
            this.TopMost = true;
            this.TopMost = false;
        }
    }
}
