using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace N01Report
{
    /// <summary>
    /// Print window of a report (FormGeneralPrint, FormReflowPrint): the graph picture and the report
    /// tables (standard or custom layout). The HTML file of the report is written beside the picture. Print sends
    /// the pages to the printer through a PrintDocument; File > Print shows them in a
    /// PrintPreviewDialog.
    /// </summary>
    public partial class FormReportPrint : Form
    {
        private CReportPrint ReportPrint { get; set; }

        protected FormReportPrint(CNwsReport nwsReport, string bitmapFilePathAndName,
            List<List<CNwsReport.CItemGroup>> itemGroupListList, CItemTool.CBaseSetting baseSetting)
        {
            InitializeComponent();

            this.Text = CText2.TextResource.PrintReport;
            this.buttonPrint.Text = CText2.TextResource.ButtonPrint;
            this.buttonCancel.Text = CText2.TextResource.ButtonCancel;
            this.fileToolStripMenuItem.Text = CText2.TextResource.MenuFile;
            this.printToolStripMenuItem.Text = CText2.TextResource.MenuPrint;
            this.exitToolStripMenuItem.Text = CText2.TextResource.MenuExit;

            this.ReportPrint = new CReportPrint(nwsReport, bitmapFilePathAndName, itemGroupListList, baseSetting);

            // HTMLファイルは画像と同じフォルダに同じ名前で作る
            string htmlFilePathAndName = Path.ChangeExtension(bitmapFilePathAndName, ".html");
            if (this.ReportPrint.SaveHtml(htmlFilePathAndName) == false)
            {
                MessageBox.Show(CText2.TextMessage.FileWriteError + ":" + htmlFilePathAndName);
            }

            this.pictureBox1.Image = this.ReportPrint.Picture;
            foreach (DataGridView dataGridView in this.ReportPrint.DataGridViewList)
            {
                this.panel1.Controls.Add(dataGridView);
            }

            this.printDocument1.DocumentName = this.Text;
            this.printDocument1.BeginPrint += this.ReportPrint.BeginPrint;
            this.printDocument1.PrintPage += this.ReportPrint.PrintPage;
        }

        /// <summary>
        /// The grids are sized once they are shown, then placed under the picture.
        /// </summary>
        private void FormReportPrint_Shown(object sender, EventArgs e)
        {
            CAdjustTable adjustTable = new CAdjustTable();
            foreach (DataGridView dataGridView in this.ReportPrint.DataGridViewList)
            {
                dataGridView.AutoResizeColumns();
                dataGridView.AutoResizeRows();
                adjustTable.AdjustPlacementTable(dataGridView, this.panel1.ClientSize.Width, 0);
                dataGridView.Top += this.pictureBox1.Bottom;
            }
        }

        /// <summary>
        /// Prints the report to the default printer.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Mono's preview leaves its own print controller on the document (and its print button
            // does not print), so the printer's controller is set here.
            this.printDocument1.PrintController = new StandardPrintController();
            this.printDocument1.Print();
        }

        /// <summary>
        /// The print preview of the report pages.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.printPreviewDialog1.ShowDialog(this);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
