using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using N01Report;
using Xunit;
using static N01Report.Tests.N01ReportTestSupport;

namespace N01Report.Tests
{
    /// <summary>
    /// The report windows, opened on a real log as FormMainFrame opens them (UpdateReport, then
    /// OpenDialogReport or OpenDialogPrint). They are modal: the test looks at each window from a
    /// timer in its message loop, then closes it.
    /// </summary>
    [Collection("N01Report")]
    public class N01ReportFormTests
    {
        private static readonly double[] PEAKS = { 245, 260, 230, 245, 245, 245 };

        private static CNwsReport NewUpdatedReport(CNwsReport.ENUM_REPORT_MODE mode, bool isStandardReport)
        {
            CNwsReport nwsReport = NewReport(mode);
            CItemTool.CBaseSetting baseSetting = (mode == CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL)
                ? nwsReport.GeneralFileXml.BaseSetting : nwsReport.ReflowFileXml.BaseSetting;
            baseSetting.IsStandardReport = isStandardReport;
            Assert.True(nwsReport.UpdateReport(WriteLog(NewFolder(), Profile(PEAKS)), DataBody()));
            return nwsReport;
        }

        /// <summary>
        /// Runs the modal call; the first window of the given type is handed to inspect once it is
        /// shown (and restored), then closed.
        /// </summary>
        private static void ShowModal(string formTypeName, Action<Form> inspect, Action showModal)
        {
            bool isInspected = false;
            using (DialogWatcher watcher = new DialogWatcher(form =>
            {
                if ((form.GetType().Name != formTypeName) || !form.Visible || (form.WindowState == FormWindowState.Minimized))
                {
                    return;
                }
                isInspected = true;
                inspect(form);
                form.Close();
            }))
            {
                showModal();
                Assert.Empty(watcher.Errors);
                Assert.Empty(watcher.MessageTexts);
                Assert.False(watcher.IsTimedOut);
            }
            Assert.True(isInspected);
        }

        [Theory]
        [InlineData(CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL, true, "FormGeneralReportStandard")]
        [InlineData(CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL, false, "FormGeneralReportCustom")]
        [InlineData(CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW, true, "FormReflowReportStandard")]
        [InlineData(CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW, false, "FormReflowReportCustom")]
        public void OpenDialogReport_ShowsTheReportOnTabs(CNwsReport.ENUM_REPORT_MODE mode, bool isStandardReport, string formTypeName)
        {
            CNwsReport nwsReport = NewUpdatedReport(mode, isStandardReport);
            CItemTool.CBaseSetting baseSetting = (mode == CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL)
                ? nwsReport.GeneralFileXml.BaseSetting : nwsReport.ReflowFileXml.BaseSetting;
            string formText = null;
            List<string> tabTexts = null;
            List<DataGridView> grids = null;

            ShowModal(formTypeName, form =>
            {
                formText = form.Text;
                TabControl tabControl = Descendants<TabControl>(form).Single();
                tabTexts = tabControl.TabPages.Cast<TabPage>().Select(tabPage => tabPage.Text).ToList();
                grids = Descendants<DataGridView>(form).ToList();
            }, nwsReport.OpenDialogReport);

            Assert.Equal(CText2.TextResource.ResultDetail, formText);
            Assert.Equal(baseSetting.PageTitleList[0], tabTexts[0]);
            // The peaks of the six channels follow their label in a row of a grid (in the custom
            // layout after "-" cells); in the reflow report the NG ones are red.
            DataGridViewRow peakRow = grids.SelectMany(grid => grid.Rows.Cast<DataGridViewRow>())
                .First(row => row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value?.ToString()).Where(text => text != "-")
                    .Skip(1).Take(6).SequenceEqual(new[] { "245", "260", "230", "245", "245", "245" }));
            if (mode == CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW)
            {
                DataGridViewCell ngCell = peakRow.Cells.Cast<DataGridViewCell>().First(cell => cell.Value?.ToString() == "260");
                Assert.Equal(Color.Red, ngCell.Style.ForeColor);
                DataGridViewCell okCell = peakRow.Cells.Cast<DataGridViewCell>().First(cell => cell.Value?.ToString() == "245");
                Assert.Equal(Color.Black, okCell.Style.ForeColor);
            }
        }

        private static string[] PdfFiles()
        {
            // cups-pdf writes to ~/PDF of the printing user (Out in /etc/cups/cups-pdf.conf), or to
            // /var/spool/cups-pdf/ANONYMOUS for anonymous jobs.
            string[] folders = { Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF"), "/var/spool/cups-pdf/ANONYMOUS" };
            return folders.Where(Directory.Exists).SelectMany(folder => Directory.GetFiles(folder, "*.pdf")).ToArray();
        }

        /// <summary>
        /// The print window writes the HTML page of the report beside the graph picture and shows
        /// the picture and the tables. File > Print shows the pages in the print preview, and Print
        /// sends them to the installed printer (the cups-pdf stand-in: the page arrives as a PDF).
        /// </summary>
        [Theory]
        [InlineData(CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL, true, "FormGeneralPrint")]
        [InlineData(CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW, false, "FormReflowPrint")]
        public void OpenDialogPrint_PrintsThePictureAndTheReport(CNwsReport.ENUM_REPORT_MODE mode, bool isStandardReport, string formTypeName)
        {
            CNwsReport nwsReport = NewUpdatedReport(mode, isStandardReport);
            string picturePath = WriteGraphPicture(nwsReport);
            string htmlPath = Path.ChangeExtension(picturePath, ".html");
            File.Delete(htmlPath);
            string[] pdfBefore = PdfFiles();
            bool isClicked = false;
            bool isPreviewShown = false;
            string formText = null;
            Image shownPicture = null;
            int gridRowCount = 0;

            using (DialogWatcher watcher = new DialogWatcher(form =>
            {
                if (form is PrintPreviewDialog preview)
                {
                    isPreviewShown = preview.Visible;
                    preview.Close();
                    return;
                }
                if ((form.GetType().Name != formTypeName) || !form.Visible || isClicked)
                {
                    return;
                }
                isClicked = true;
                formText = form.Text;
                shownPicture = Descendants<PictureBox>(form).Single().Image;
                gridRowCount = Descendants<DataGridView>(form).Sum(grid => grid.Rows.Count);
                ToolStripMenuItem printMenu = ((MenuStrip)form.MainMenuStrip).Items.Cast<ToolStripMenuItem>()
                    .SelectMany(item => item.DropDownItems.Cast<ToolStripItem>()).OfType<ToolStripMenuItem>()
                    .Single(item => item.Text == CText2.TextResource.MenuPrint);
                Button printButton = Descendants<Button>(form).Single(button => button.Text == CText2.TextResource.ButtonPrint);
                form.BeginInvoke((Action)(() =>
                {
                    printMenu.PerformClick();
                    printButton.PerformClick();
                    form.Close();
                }));
            }))
            {
                nwsReport.OpenDialogPrint(picturePath);
                Assert.Empty(watcher.Errors);
                Assert.Empty(watcher.MessageTexts);
                Assert.False(watcher.IsTimedOut);
            }

            Assert.Equal(CText2.TextResource.PrintReport, formText);
            Assert.True(isPreviewShown);
            Assert.Equal(new Size(640, 300), shownPicture.Size);
            Assert.True(0 < gridRowCount);

            string html = File.ReadAllText(htmlPath, Encoding.GetEncoding("shift_jis"));
            Assert.StartsWith("<html>", html);
            Assert.Contains("charset=Shift_JIS", html);
            Assert.Contains("<img src=\"file://", html);
            Assert.Contains("NWSMMtemp002.jpg", html);
            Assert.Contains("<td valign=\"top\" align=\"left\">260</td>", html.Replace("<font color=\"red\">", "").Replace("</font>", ""));

            // The printer (CUPS) writes the PDF a moment after the job is sent.
            string[] pdfNew = new string[0];
            for (int wait = 0; (wait < 100) && (pdfNew.Length == 0); wait++)
            {
                Thread.Sleep(100);
                pdfNew = PdfFiles().Except(pdfBefore).ToArray();
            }
            Assert.NotEmpty(pdfNew);
        }
    }
}
