using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace N01Report
{
    /// <summary>
    /// Report window (FormGeneralReportCustom, FormReflowReportStandard, FormReflowReportCustom):
    /// one tab per page, one grid per item group (standard layout) or per table (custom layout),
    /// and Save as CSV or Excel.
    /// </summary>
    public partial class FormReportView : Form
    {
        private CNwsReport NwsReport { get; set; }
        private List<List<CNwsReport.CItemGroup>> ItemGroupListList { get; set; }
        private CItemTool.CBaseSetting BaseSetting { get; set; }
        private bool IsStandardReport { get; set; }
        private FormWindowState LastWindowState { get; set; }

        /// <summary>
        /// Grids of the tabs, in tab order (pages without a table have no tab).
        /// </summary>
        private List<List<DataGridView>> DataGridViewListList { get; set; }

        protected FormReportView(CNwsReport nwsReport, List<List<CNwsReport.CItemGroup>> itemGroupListList,
            CItemTool.CBaseSetting baseSetting, bool isStandardReport)
        {
            InitializeComponent();

            this.NwsReport = nwsReport;
            this.ItemGroupListList = itemGroupListList;
            this.BaseSetting = baseSetting;
            this.IsStandardReport = isStandardReport;

            this.Text = CText2.TextResource.ResultDetail;
            this.buttonSave.Text = CText2.TextResource.ButtonSave;
            this.buttonClose.Text = CText2.TextResource.ButtonClose;

            // 標準出力：ページ（グループのPageStandard）毎に1つのタブ、グループ毎に1つのグリッド
            // カスタム出力：ページ毎に1つのタブ、表毎に1つのグリッド
            List<List<DataGridView>> dataGridViewListList = isStandardReport
                ? CReportView.CreateStandardView(CReportView.GetStandardGroupListList(itemGroupListList), baseSetting.IndicateMark)
                : CReportView.CreateCustomView(CReportView.CreateTablePage(itemGroupListList, baseSetting), baseSetting.IndicateMark);
            this.DataGridViewListList = CReportView.CreateTabPages(this.tabControl21, dataGridViewListList, baseSetting.PageTitleList);

            this.toolStripStatusLabel1.Text = "";

            // The form starts minimized while the grids fill, and Shown restores the state after
            // the cells are sized (as FormGeneralReportStandard).
            this.LastWindowState = this.WindowState;
            this.WindowState = FormWindowState.Minimized;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            CReportView.SaveReport(this, this.toolStripStatusLabel1, this.NwsReport,
                this.ItemGroupListList, this.BaseSetting, this.IsStandardReport);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormReportView_Shown(object sender, EventArgs e)
        {
            CTablePage.AutoResizeCell(this.tabControl21, this.DataGridViewListList);
            this.WindowState = this.LastWindowState;
            this.TopMost = true;
            this.TopMost = false;
        }
    }
}
