using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace N01Report
{
    /// <summary>
    /// Report window of the reflow mode in the standard layout: one tab per page (up to 5), one
    /// grid per item group, and Save as CSV or Excel.
    /// </summary>
    public partial class FormReflowReportStandard : Form
    {
        private CNwsReport NwsReport { get; set; }
        private FormWindowState LastWindowState { get; set; }

        /// <summary>
        /// Grids of the tabs, in tab order (pages without a table have no tab).
        /// </summary>
        private List<List<DataGridView>> DataGridViewListList { get; set; }

        public FormReflowReportStandard(CNwsReport nwsReport)
        {
            InitializeComponent();

            this.NwsReport = nwsReport;

            this.Text = CText2.TextResource.ResultDetail;
            this.buttonSave.Text = CText2.TextResource.ButtonSave;
            this.buttonClose.Text = CText2.TextResource.ButtonClose;

            // 標準出力：ページ（グループのPageStandard）毎に1つのタブ、グループ毎に1つのグリッド
            CItemTool.CBaseSetting baseSetting = nwsReport.ReflowFileXml.BaseSetting;
            List<List<CNwsReport.CItemGroup>> pageGroupListList = CReportView.GetStandardGroupListList(nwsReport.ReflowFileXml.ItemGroupListList);
            this.DataGridViewListList = CReportView.CreateTabPages(this.tabControl21,
                CReportView.CreateStandardView(pageGroupListList, baseSetting.IndicateMark), baseSetting.PageTitleList);

            this.toolStripStatusLabel1.Text = "";

            // The form starts minimized while the grids fill, and Shown restores the state after
            // the cells are sized (as FormGeneralReportStandard).
            this.LastWindowState = this.WindowState;
            this.WindowState = FormWindowState.Minimized;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            CReportView.SaveReport(this, this.toolStripStatusLabel1, this.NwsReport,
                this.NwsReport.ReflowFileXml.ItemGroupListList, this.NwsReport.ReflowFileXml.BaseSetting, true);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormReflowReportStandard_Shown(object sender, EventArgs e)
        {
            CTablePage.AutoResizeCell(this.tabControl21, this.DataGridViewListList);
            this.WindowState = this.LastWindowState;
            this.TopMost = true;
            this.TopMost = false;
        }
    }
}
