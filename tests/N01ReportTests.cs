/*
 * These tests run the report jobs without windows and check the values they produce. Each test
 * builds a CNwsReport in general or reflow mode and writes a six-channel log into a new folder. It
 * then calls UpdateReport and reads the item groups of GeneralFileXml or ReflowFileXml by group
 * index and item constant. Before the standard-layout saves, CReportStandard.CreateOutputFileImage
 * is always called, then CReportCsv or CReportExcel saves. Other tests cover Excel templates, the
 * custom table layout, a report project file saved and loaded back, and logs that are missing or
 * empty. A DialogWatcher collects the message texts shown while a job runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using N01Report;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using static N01Report.Tests.N01ReportTestSupport;

namespace N01Report.Tests
{
    /// <summary>
    /// The report jobs without windows, through CNwsReport as FormMainFrame calls it, and the
    /// report window's Save steps (CReportStandard/CReportCustom, CReportCsv, CReportExcel).
    /// </summary>
    [Collection("N01Report")]
    public class N01ReportTests
    {
        // Peaks of the six channels: within the default limits 240..250 (RF03/RF04), above, below.
        private static readonly double[] PEAKS = { 245, 260, 230, 245, 245, 245 };

        /// <summary>
        /// Returns the first row whose column A holds exactly this string, or null; callers take
        /// .Row straight away, so a text that is not found throws NullReferenceException instead of
        /// failing an assertion.
        /// </summary>
        private static ICell FindCell(ISheet sheet, string text)
        {
            // LastRowNum is the index of the last row, not a count, so the loop includes it.
            for (int row = 0; row <= sheet.LastRowNum; row++)
            {
                // Rows that were never created come back null from GetRow, so the ?. skips them;
                // cells outside column A are not searched.
                ICell cell = sheet.GetRow(row)?.GetCell(0);
                if ((cell != null) && (cell.CellType == CellType.String) && (cell.StringCellValue == text))
                {
                    return cell;
                }
            }
            return null;
        }

        [Fact]
        public void UpdateReport_GeneralStandardReport_SavedAsCsvAndExcel()
        {
            CNwsReport nwsReport = NewReport(CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL);
            string folder = NewFolder();
            string logPath = WriteLog(folder, Profile(PEAKS));

            // The log holds one record per channel set; its peaks come from PEAKS, and DataBody
            // supplies the statistics rows.
            Assert.True(nwsReport.UpdateReport(logPath, DataBody()));

            CGeneralXml.CItemGroupList groupList = nwsReport.GeneralFileXml.ItemGroupList;
            CNwsReport.CItem[] measureInformation = groupList.MeasureInformationGA[0].ItemArray;
            // GA04 (date) and GA05 (time) joined by a space must equal DateTime.ToString in the
            // current culture. So both parts must use that culture's default date and time
            // formats, and they must hold the log's last record time.
            Assert.Equal(new DateTime(2026, 1, 5, 10, 0, 20).ToString(),
                measureInformation[CGeneralXml.CGA.GA04].DataList[0] + " " + measureInformation[CGeneralXml.CGA.GA05].DataList[0]);
            // D: one statistics row per item, one channel per value.
            Assert.Equal("21.5", groupList.StatisticResultGD[0].ItemArray[2].DataList[1]);
            // E: from the log: first and last record, minimum, maximum, largest slope per second.
            CNwsReport.CItem[] result = groupList.MeasureResultGE[0].ItemArray;
            // After a log is read, DataList holds strings, so even the numbers are compared as
            // text: GE01 is channel 0 of the first record, GE02 channel 5 of the last, GE03 the
            // minimum of channel 1.
            Assert.Equal("25", result[CGeneralXml.CGE.GE01].DataList[0]);
            Assert.Equal("25", result[CGeneralXml.CGE.GE02].DataList[5]);
            Assert.Equal("25", result[CGeneralXml.CGE.GE03].DataList[1]);
            // Take(6) is needed because a DataList can be longer than the six channels; the peaks
            // appear in channel order, unchanged.
            Assert.Equal(new object[] { "245", "260", "230", "245", "245", "245" }, result[CGeneralXml.CGE.GE04].DataList.Take(6));
            // GE05, the largest rise per second, is checked only on channel 1, whose peak of 260
            // is the highest.
            Assert.Equal("23.5", result[CGeneralXml.CGE.GE05].DataList[1]);

            // The Save button of FormGeneralReportStandard: the output image, then the file by its extension.
            CItemTool.CBaseSetting baseSetting = nwsReport.GeneralFileXml.BaseSetting;
            // The output image is built from ItemGroupListList before either Save runs; both the
            // CSV and the Excel checks below read what it produced.
            CReportStandard.CreateOutputFileImage(nwsReport, nwsReport.GeneralFileXml.ItemGroupListList);

            string csvPath = Path.Combine(folder, "report.csv");
            Assert.True(new CReportCsv(nwsReport).Save(csvPath, baseSetting));
            // The CSV is read back as Shift_JIS, so Japanese item and group titles compare equal.
            string[] lines = File.ReadAllLines(csvPath, Encoding.GetEncoding("shift_jis"));
            string maximumText = result[CGeneralXml.CGE.GE04].Text;
            // Each result row is the item text followed by one column per channel, e.g. "<GE04
            // text>,245,260,230,245,245,245,". The trailing comma shows that more columns follow.
            Assert.Contains(lines, line => line.StartsWith(maximumText + ",245,260,230,245,245,245,"));
            // A group starts with its title alone in the first column.
            Assert.Contains(lines, line => line.StartsWith(groupList.MeasureInformationGA[0].Title + ","));

            string xlsxPath = Path.Combine(folder, "report.xlsx");
            Assert.True(new CReportExcel(nwsReport).Save(xlsxPath, baseSetting));
            using (FileStream stream = File.OpenRead(xlsxPath))
            {
                XSSFWorkbook workbook = new XSSFWorkbook(stream);
                // One sheet per page, named by the page titles ("条件,結果" and "設定値").
                Assert.Equal(2, workbook.NumberOfSheets);
                // With no template, the sheets take the names in PageTitleList, one per page.
                Assert.Equal(baseSetting.PageTitleList[0], workbook.GetSheetName(0));
                Assert.Equal(baseSetting.PageTitleList[1], workbook.GetSheetName(1));
                IRow row = FindCell(workbook.GetSheetAt(0), maximumText).Row;
                // Columns B to G (indexes 1..6) hold the six peaks as numeric cells, not text, so
                // NumericCellValue can be compared with PEAKS.
                Assert.Equal(PEAKS, Enumerable.Range(1, 6).Select(column => row.GetCell(column).NumericCellValue));
            }
        }

        /// <summary>
        /// With a template (書式ファイル) the report is written into a copy of it: the template's
        /// sheet names, styles and own texts stay, and pages beyond its sheets are added.
        /// </summary>
        [Fact]
        public void ExcelReport_WithTemplate_KeepsTemplateSheetsStylesAndTexts()
        {
            CNwsReport nwsReport = NewReport(CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL);
            string folder = NewFolder();
            Assert.True(nwsReport.UpdateReport(WriteLog(folder, Profile(PEAKS)), DataBody()));

            // The template sits in the same folder as the report, so the later check can show it
            // was only read, never written.
            string templatePath = Path.Combine(folder, "ReportFormat1.xlsx");
            XSSFWorkbook template = new XSSFWorkbook();
            // This sheet name must survive as the name of the first report page.
            ISheet templateSheet = template.CreateSheet("試験成績書");
            ICellStyle boldStyle = template.CreateCellStyle();
            IFont boldFont = template.CreateFont();
            boldFont.IsBold = true;
            // The bold font is attached to a style on the template's cell, so the report must keep
            // the cell's style while replacing its text.
            boldStyle.SetFont(boldFont);
            // Row 2, column A gets the first group title; row 1 is the report's empty separator row.
            ICell styledCell = templateSheet.CreateRow(1).CreateCell(0);
            // The placeholder text "title" is overwritten by the report, but only in the copy.
            styledCell.SetCellValue("title");
            styledCell.CellStyle = boldStyle;
            // A text in column K of row 1 lies outside the report's cells and must stay as it is.
            templateSheet.CreateRow(0).CreateCell(10).SetCellValue("承認");
            using (FileStream stream = File.Create(templatePath))
            {
                template.Write(stream);
            }

            CItemTool.CBaseSetting baseSetting = nwsReport.GeneralFileXml.BaseSetting;
            // Both the flag and the path are set; the Save below reads them from baseSetting.
            baseSetting.IsEnableReportFileFormat = true;
            baseSetting.ReportFileFormatPathAndName = templatePath;
            CReportStandard.CreateOutputFileImage(nwsReport, nwsReport.GeneralFileXml.ItemGroupListList);
            string xlsxPath = Path.Combine(folder, "report.xlsx");
            Assert.True(new CReportExcel(nwsReport).Save(xlsxPath, baseSetting));

            using (FileStream stream = File.OpenRead(xlsxPath))
            {
                XSSFWorkbook workbook = new XSSFWorkbook(stream);
                // The template has one sheet, so page 1 keeps "試験成績書", and page 2, for which the
                // template has no sheet, is added under PageTitleList[1].
                Assert.Equal(new[] { "試験成績書", baseSetting.PageTitleList[1] },
                    Enumerable.Range(0, workbook.NumberOfSheets).Select(index => workbook.GetSheetName(index)));
                ISheet sheet = workbook.GetSheetAt(0);
                ICell cell = sheet.GetRow(1).GetCell(0);
                Assert.Equal(nwsReport.GeneralFileXml.ItemGroupList.MeasureInformationGA[0].Title, cell.StringCellValue);
                // The font is looked up through the cell style's FontIndex in the output workbook,
                // which shows the template's bold style was carried over.
                Assert.True(workbook.GetFontAt(cell.CellStyle.FontIndex).IsBold);
                Assert.Equal("承認", sheet.GetRow(0).GetCell(10).StringCellValue);
                IRow row = FindCell(sheet, nwsReport.GeneralFileXml.ItemGroupList.MeasureResultGE[0].ItemArray[CGeneralXml.CGE.GE04].Text).Row;
                // Column C (index 2) is channel 1, whose peak 260 is written as a number.
                Assert.Equal(260, row.GetCell(2).NumericCellValue);
            }
            // The template itself is not written.
            using (FileStream stream = File.OpenRead(templatePath))
            {
                // Reading the template again still gives "title", so the report was written to a
                // copy.
                Assert.Equal("title", new XSSFWorkbook(stream).GetSheetAt(0).GetRow(1).GetCell(0).StringCellValue);
            }
        }

        [Fact]
        public void ExcelReport_TemplateThatIsNotAnExcelFile_IsNotSaved()
        {
            CNwsReport nwsReport = NewReport(CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL);
            string folder = NewFolder();
            string templatePath = Path.Combine(folder, "ReportFormat1.xlsx");
            // The text has an .xlsx extension but is not a workbook; Save must return false
            // instead of throwing.
            File.WriteAllText(templatePath, "Report,Format\n1,2\n");
            CItemTool.CBaseSetting baseSetting = nwsReport.GeneralFileXml.BaseSetting;
            baseSetting.IsEnableReportFileFormat = true;
            baseSetting.ReportFileFormatPathAndName = templatePath;

            CReportStandard.CreateOutputFileImage(nwsReport, nwsReport.GeneralFileXml.ItemGroupListList);
            Assert.False(new CReportExcel(nwsReport).Save(Path.Combine(folder, "report.xlsx"), baseSetting));
        }

        [Fact]
        public void UpdateReport_Reflow_JudgesPeaksOkOrNg()
        {
            CNwsReport nwsReport = NewReport(CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW);
            string logPath = WriteLog(NewFolder(), Profile(PEAKS));

            // No message may be shown while a good log is judged in reflow mode.
            using (DialogWatcher watcher = new DialogWatcher())
            {
                Assert.True(nwsReport.UpdateReport(logPath, DataBody()));
                Assert.Empty(watcher.MessageTexts);
            }

            CReflowXml.CItemGroupList groupList = nwsReport.ReflowFileXml.ItemGroupList;
            // Peak of each channel against 240..250.
            CNwsReport.CItem peak = groupList.Judge1ResultRE[1].ItemArray[CReflowXml.CRE.RE02];
            Assert.Equal(new object[] { "245", "260", "230", "245", "245", "245" }, peak.DataList.Take(6));
            // With limits 240..250, 245 is OK, 260 is above (NG) and 230 below (NG); each channel
            // gets its own judgement.
            Assert.Equal(new[] { CNwsReport.JUDGEMENT.OK, CNwsReport.JUDGEMENT.NG, CNwsReport.JUDGEMENT.NG,
                CNwsReport.JUDGEMENT.OK, CNwsReport.JUDGEMENT.OK, CNwsReport.JUDGEMENT.OK }, peak.JudgementList.Take(6).ToArray());
            // The peak of all channels (260) is above its limit 250 (RF01).
            CNwsReport.CItem totalPeak = groupList.Judge1ResultRE[0].ItemArray[CReflowXml.CRE.RE01];
            // RE01 is the highest value over all channels, here 260, judged against its own upper
            // limit of 250.
            Assert.Equal("260", totalPeak.DataList[0]);
            Assert.Equal(CNwsReport.JUDGEMENT.NG, totalPeak.JudgementList[0]);
        }

        /// <summary>
        /// The custom layout places each item at its page, table, row and column: the table that the
        /// custom report window shows, and the image that its Save writes.
        /// </summary>
        [Fact]
        public void CustomReport_PlacesItemsAtTheirCells()
        {
            CNwsReport nwsReport = NewReport(CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW);
            string folder = NewFolder();
            Assert.True(nwsReport.UpdateReport(WriteLog(folder, Profile(PEAKS)), DataBody()));
            CReflowXml reflowXml = nwsReport.ReflowFileXml;
            // Turning the standard flag off makes the following table page and Save use each
            // item's page, table, row and column.
            reflowXml.BaseSetting.IsStandardReport = false;
            CNwsReport.CItem peak = reflowXml.ItemGroupList.Judge1ResultRE[1].ItemArray[CReflowXml.CRE.RE02];

            CTablePage tablePage = CReportView.CreateTablePage(reflowXml.ItemGroupListList, reflowXml.BaseSetting);

            // RE02: page 1, table 5, text at row 5 column 1, data from row 5 column 6.
            Assert.Equal(1, peak.Page);
            Assert.Equal(5, peak.Table);
            // Page, table and row are counted from 1, so TablePageList3 is indexed one lower: page
            // 1, table 5, row 5 becomes [0][4][4].
            CTablePage.CTableData[] row = tablePage.TablePageList3[0][4][4];
            Assert.Equal(peak.Text, row[0].Data);
            // The data starts at column 6, so Skip(5) reaches it; row[0] is column 1, the item
            // text.
            Assert.Equal(new[] { "245", "260", "230", "245", "245", "245" }, row.Skip(5).Take(6).Select(cell => cell.Data));
            Assert.Equal(CNwsReport.JUDGEMENT.NG, row[6].Judgement);
            // row[5] is channel 0 (245, OK) and row[6] is channel 1 (260, NG); the judgement
            // travels with each cell.
            Assert.Equal(CNwsReport.JUDGEMENT.OK, row[5].Judgement);
            // The table title goes to the first cell of each table.
            Assert.Equal(reflowXml.BaseSetting.TableTitleListList[0][0], tablePage.TablePageList3[0][0][0][0].Data);

            string csvPath = Path.Combine(folder, "custom.csv");
            Assert.True(CReportView.Save(nwsReport, csvPath, reflowXml.ItemGroupListList, reflowXml.BaseSetting, false));
            Assert.Contains(File.ReadAllLines(csvPath, Encoding.GetEncoding("shift_jis")),
                line => line.StartsWith(peak.Text + ",,,,,245,260,230,245,245,245"));
        }

        [Fact]
        public void ReportProjectFile_SavedAndLoadedBack_KeepsItsValues()
        {
            CNwsReport nwsReport = NewReport(CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL);
            CGeneralXml generalXml = nwsReport.GeneralFileXml;
            generalXml.BaseSetting.PageTitleList[0] = "測定条件";
            generalXml.BaseSetting.IsStandardReport = false;
            // Values of different kinds (a string, a double, a disabled flag) are changed so the
            // round trip checks each one.
            generalXml.ItemGroupList.MeasureInformationGA[0].ItemArray[CGeneralXml.CGA.GA02].DataList[0] = "リフロー炉 3号機";
            generalXml.ItemGroupList.MeasureInformationGA[0].ItemArray[CGeneralXml.CGA.GA07].DataList[0] = 2.0;
            generalXml.ItemGroupList.MeasureInformationGA[0].ItemArray[CGeneralXml.CGA.GA09].IsEnable = false;
            // Zone 10 of the upper temperature (zones beyond the group's item count).
            generalXml.ItemGroupList.EquipmentInformationGB[1].ItemArray[CGeneralXml.CGB.GB09].DataList[9] = 235.5;
            // The reflow channel text lives in the same project file as the general items and must
            // come back too.
            nwsReport.ReflowFileXml.BaseSetting.ChannelTextList[2] = "基板中央";
            string path = Path.Combine(NewFolder(), "ReportProject.xml");

            Assert.True(nwsReport.SaveReportProjectFile(path));

            CNwsReport loaded = new CNwsReport(LOCALE_JA_JP, CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL, true);
            Assert.True(loaded.LoadReportProjectFile(path));
            // After loading, the report remembers the path it was read from.
            Assert.Equal(path, loaded.ReportProjectFilePathAndName);
            CGeneralXml loadedXml = loaded.GeneralFileXml;
            Assert.Equal("測定条件", loadedXml.BaseSetting.PageTitleList[0]);
            Assert.False(loadedXml.BaseSetting.IsStandardReport);
            Assert.Equal("リフロー炉 3号機", loadedXml.ItemGroupList.MeasureInformationGA[0].ItemArray[CGeneralXml.CGA.GA02].DataList[0]);
            Assert.False(loadedXml.ItemGroupList.MeasureInformationGA[0].ItemArray[CGeneralXml.CGA.GA09].IsEnable);
            Assert.Equal(235.5, loadedXml.ItemGroupList.EquipmentInformationGB[1].ItemArray[CGeneralXml.CGB.GB09].DataList[9]);
            Assert.Equal("基板中央", loaded.ReflowFileXml.BaseSetting.ChannelTextList[2]);
            // The sampling time is read from the loaded project (GA07).
            Assert.Equal(2.0, loaded.NwsSamplingTime);

            // An item Id that the group does not have fails the read.
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            xmlDocument.Load(path);
            // The path walks ReportFile, GeneralItem, ItemGroup, MeasureInformationGA, Group, then
            // Item, and takes the first Item found.
            System.Xml.XmlElement item = (System.Xml.XmlElement)xmlDocument.SelectSingleNode("ReportFile/GeneralItem/ItemGroup/MeasureInformationGA/Group/Item");
            item.SetAttribute("Id", "GA99");
            // ParentNode.ParentNode goes from Item through Group to MeasureInformationGA, the node
            // GetItemFromNode reads. The changed Id "GA99" matches no item in the group, so the
            // read returns false.
            Assert.False(CItemTool.GetItemFromNode(item.ParentNode.ParentNode, loadedXml.ItemGroupList.MeasureInformationGA));
        }

        /// <summary>
        /// A log that cannot be read, or one without records, leaves the report as it was, with the
        /// present time as the measured time; only the load result tells.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UpdateReport_General_MissingOrEmptyLog(bool isLogWritten)
        {
            CNwsReport nwsReport = NewReport(CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL);
            string folder = NewFolder();
            // The true case writes a log with no records; the false case uses a path where nothing
            // is written.
            string logPath = isLogWritten ? WriteLog(folder, new double[0][]) : Path.Combine(folder, "missing.csv");
            // One second of margin on each side allows for clock resolution between this line and
            // the check.
            DateTime before = DateTime.Now.AddSeconds(-1);

            // A log that exists but has no records still loads (true); a missing file returns
            // false.
            Assert.Equal(isLogWritten, nwsReport.UpdateReport(logPath, DataBody()));

            CNwsReport.CItem[] measureInformation = nwsReport.GeneralFileXml.ItemGroupList.MeasureInformationGA[0].ItemArray;
            DateTime measured = DateTime.Parse(measureInformation[CGeneralXml.CGA.GA04].DataList[0] + " " + measureInformation[CGeneralXml.CGA.GA05].DataList[0]);
            Assert.InRange(measured, before, DateTime.Now.AddSeconds(1));
            // GE04 keeps its untouched default, the double 0.0, instead of a string, because no
            // record was read.
            Assert.Equal(0.0, nwsReport.GeneralFileXml.ItemGroupList.MeasureResultGE[0].ItemArray[CGeneralXml.CGE.GE04].DataList[0]);
            // The statistics do not depend on the log.
            Assert.Equal("21.5", nwsReport.GeneralFileXml.ItemGroupList.StatisticResultGD[0].ItemArray[2].DataList[1]);
        }

        [Fact]
        public void UpdateReport_Reflow_EmptyLog_ShowsLoggingDataError()
        {
            CNwsReport nwsReport = NewReport(CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW);
            string logPath = WriteLog(NewFolder(), new double[0][]);

            using (DialogWatcher watcher = new DialogWatcher())
            {
                // In reflow mode an empty log still returns true, but exactly one message is
                // shown: LoggingDataError.
                Assert.True(nwsReport.UpdateReport(logPath, DataBody()));
                Assert.Equal(new[] { CText2.TextMessage.LoggingDataError }, watcher.MessageTexts);
            }
        }
    }
}
