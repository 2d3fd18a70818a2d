/*
 * Turns a report's item groups into DataGridView tables and saves the report to a file. For the
 * standard layout, GetStandardGroupListList sorts the groups into pages and CreateStandardView
 * makes one grid per group. For the custom layout, CreateTablePage builds a CTablePage from all
 * groups and CreateCustomView makes one grid per table. Either list of pages goes to
 * CreateTabPages, which adds a tab only for pages holding a row. SaveReport asks for a file name
 * and calls Save, which builds the output image for the chosen layout and then writes CSV or Excel
 * by the file's extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace N01Report
{
    /// <summary>
    /// Builds the grids of the report windows (standard and custom layout), puts them on tabs, and
    /// saves the report as CSV or Excel. Shared by the report and print forms.
    /// </summary>
    public class CReportView
    {
        /// <summary>
        /// 標準出力：転記するグループをページ毎（1..5）に表の番号順で並べる
        /// </summary>
        public static List<List<CNwsReport.CItemGroup>> GetStandardGroupListList(List<List<CNwsReport.CItemGroup>> itemGroupListList)
        {
            List<List<CNwsReport.CItemGroup>> pageGroupListList = new List<List<CNwsReport.CItemGroup>>();
            // Pages run from 1 up to and including CReportPageCount.MAX, and each page gets a list
            // even when no group matches, so the result has MAX entries and index 0 is page 1.
            for (int page = 1; page <= CNwsReport.CReportPageCount.MAX; page++)
            {
                List<CNwsReport.CItemGroup> pageGroupList = new List<CNwsReport.CItemGroup>();
                foreach (List<CNwsReport.CItemGroup> itemGroupList in itemGroupListList)
                {
                    foreach (CNwsReport.CItemGroup itemGroup in itemGroupList)
                    {
                        // Groups that are not enabled for standard output, or whose PageStandard
                        // lies outside 1..MAX, land on no page at all.
                        if (itemGroup.IsEnableStandard && (itemGroup.PageStandard == page))
                        {
                            pageGroupList.Add(itemGroup);
                        }
                    }
                }
                // OrderBy is stable, so groups with the same table number keep the list order.
                pageGroupListList.Add(pageGroupList.OrderBy(itemGroup => itemGroup.TableStandard).ToList());
            }
            return (pageGroupListList);
        }

        /// <summary>
        /// 標準出力の表：グループ毎に1つの表（ページ毎のリスト）
        /// </summary>
        public static List<List<DataGridView>> CreateStandardView(List<List<CNwsReport.CItemGroup>> pageGroupListList, CItemTool.CIndicateMark indicateMark)
        {
            List<List<DataGridView>> dataGridViewListList = new List<List<DataGridView>>();
            // Each page gets a list even when it is empty, and its grids follow the page's group
            // order, so index [p][g] here matches [p][g] in pageGroupListList.
            foreach (List<CNwsReport.CItemGroup> pageGroupList in pageGroupListList)
            {
                List<DataGridView> dataGridViewList = new List<DataGridView>();
                foreach (CNwsReport.CItemGroup itemGroup in pageGroupList)
                {
                    DataGridView dataGridView = CTablePage.CreateDataGridView();
                    CReportStandard.UpdateReportView(dataGridView, itemGroup, indicateMark);
                    dataGridViewList.Add(dataGridView);
                }
                dataGridViewListList.Add(dataGridViewList);
            }
            return (dataGridViewListList);
        }

        /// <summary>
        /// カスタム出力：全グループの面積からページと表を作り、項目を書き込む
        /// </summary>
        public static CTablePage CreateTablePage(List<List<CNwsReport.CItemGroup>> itemGroupListList, CItemTool.CBaseSetting baseSetting)
        {
            CTablePage tablePage = new CTablePage();
            CTablePage.CAbstruct abstruct = new CTablePage.CAbstruct();
            foreach (List<CNwsReport.CItemGroup> itemGroupList in itemGroupListList)
            {
                foreach (CNwsReport.CItemGroup itemGroup in itemGroupList)
                {
                    // First pass: the sizes of all groups are collected in abstruct, so
                    // CreateTable builds the pages once from the whole set. The second pass below
                    // writes each group's items into the TablePageList3 that CreateTable filled.
                    CReportCustom.GetAreaSize(abstruct, itemGroup);
                }
            }
            CReportCustom.CreateTable(abstruct, tablePage.TablePageList3);
            foreach (List<CNwsReport.CItemGroup> itemGroupList in itemGroupListList)
            {
                foreach (CNwsReport.CItemGroup itemGroup in itemGroupList)
                {
                    CReportCustom.UpdateTable(itemGroup, baseSetting, tablePage.TablePageList3);
                }
            }
            return (tablePage);
        }

        /// <summary>
        /// カスタム出力の表：ページ、表毎に1つの表。判定はCReportToolで色付けする
        /// </summary>
        public static List<List<DataGridView>> CreateCustomView(CTablePage tablePage, CItemTool.CIndicateMark indicateMark)
        {
            List<List<DataGridView>> dataGridViewListList = new List<List<DataGridView>>();
            foreach (List<List<CTablePage.CTableData[]>> tableList in tablePage.TablePageList3)
            {
                List<DataGridView> dataGridViewList = new List<DataGridView>();
                foreach (List<CTablePage.CTableData[]> table in tableList)
                {
                    DataGridView dataGridView = CTablePage.CreateDataGridView();
                    // Rows can differ in length, so the grid takes the longest row's length. For
                    // example, rows of 3, 5 and 4 cells give 5 columns, and the shorter rows leave
                    // their trailing cells empty.
                    int columnCount = 0;
                    foreach (CTablePage.CTableData[] row in table)
                    {
                        columnCount = Math.Max(columnCount, row.Length);
                    }
                    for (int column = 0; column < columnCount; column++)
                    {
                        dataGridView.Columns.Add("", "");
                        // Sorting is switched off so the rows stay in table order.
                        dataGridView.Columns[column].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // A DataGridView with no columns cannot take rows, so a table with no rows, or
                    // only empty rows, stays an empty grid.
                    if (0 < columnCount)
                    {
                        foreach (CTablePage.CTableData[] row in table)
                        {
                            dataGridView.Rows.Add(row.Select(tableData => (object)tableData.Data).ToArray());
                            DataGridViewRow gridRow = dataGridView.Rows[dataGridView.Rows.Count - 1];
                            for (int column = 0; column < row.Length; column++)
                            {
                                // Only the cells that come from the row are given a judgement
                                // attribute; the padding cells past row.Length keep the grid's
                                // defaults.
                                CReportTool.UpdateCellAttribute(dataGridView, gridRow.Cells[column], row[column].Judgement, indicateMark);
                            }
                        }
                    }
                    dataGridViewList.Add(dataGridView);
                }
                dataGridViewListList.Add(dataGridViewList);
            }
            return (dataGridViewListList);
        }

        /// <summary>
        /// 表のあるページだけをタブにして表を並べる。戻り値は残したタブと同じ並びの表のリスト
        /// （CTablePage.AutoResizeCellに渡す）
        /// </summary>
        public static List<List<DataGridView>> CreateTabPages(TabControl tabControl, List<List<DataGridView>> dataGridViewListList, List<string> pageTitleList)
        {
            List<List<DataGridView>> enableListList = new List<List<DataGridView>>();
            CAdjustTable adjustTable = new CAdjustTable();
            for (int indexPage = 0; indexPage < dataGridViewListList.Count; indexPage++)
            {
                List<DataGridView> dataGridViewList = dataGridViewListList[indexPage];
                // A page whose grids all have no rows gets no tab. The returned list can therefore
                // be shorter than the input: tab i pairs with enableListList[i], while
                // pageTitleList is still indexed by the original page number.
                if (!dataGridViewList.Any(dataGridView => 0 < dataGridView.Rows.Count))
                {
                    continue;
                }
                TabPage tabPage = new TabPage(pageTitleList[indexPage]);
                tabPage.UseVisualStyleBackColor = true;
                tabPage.AutoScroll = true;
                // One CAdjustTable is shared by all tabs, and Initial is called before each page's
                // grids are placed within the tab control's width.
                adjustTable.Initial();
                foreach (DataGridView dataGridView in dataGridViewList)
                {
                    adjustTable.AdjustPlacementTable(dataGridView, tabControl.Width, 0);
                    tabPage.Controls.Add(dataGridView);
                }
                tabControl.TabPages.Add(tabPage);
                enableListList.Add(dataGridViewList);
            }
            return (enableListList);
        }

        /// <summary>
        /// 保存ボタン：保存ダイアログで選んだファイルの拡張子でCSVかExcelに保存する
        /// （FormGeneralReportStandardの保存と同じ）
        /// </summary>
        public static void SaveReport(Form form, ToolStripStatusLabel statusLabel, CNwsReport nwsReport,
            List<List<CNwsReport.CItemGroup>> itemGroupListList, CItemTool.CBaseSetting baseSetting, bool isStandardReport)
        {
            // Starts true so that cancelling the dialog shows no error message.
            var isWriteEnable = true;

            var sfdlg = new SaveFileDialog();
            sfdlg.InitialDirectory = Application.StartupPath + "\\Report";
            // The filter chosen in the dialog does not decide the format; Save looks only at the
            // extension of the returned file name.
            sfdlg.Filter = "Excel files (*.xlsx;*XLSX)|*.xlsx;*XLSX|CSV files (*.csv;*.CSV)|*.csv;*.CSV|other (*.*)|*.*";

            if (sfdlg.ShowDialog() == DialogResult.OK)
            {
                Cursor cur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                statusLabel.Text = Path.GetFileName(sfdlg.FileName) + CText2.TextMessage.Saving;

                form.TopMost = true;
                // Save returns false both when writing fails and when the extension is neither CSV
                // nor XLSX, and either case leads to the message below.
                isWriteEnable = Save(nwsReport, sfdlg.FileName, itemGroupListList, baseSetting, isStandardReport);
                form.TopMost = false;

                statusLabel.Text = Path.GetFileName(sfdlg.FileName) + CText2.TextMessage.Saved;
                Cursor.Current = cur;
            }

            if (isWriteEnable == false)
            {
                MessageBox.Show(CText2.TextMessage.FileWriteError + ":" + sfdlg.FileName);
            }
        }

        /// <summary>
        /// 出力イメージを作り、".CSV"はCSV、".XLSX"はExcelで保存する。その他の拡張子はfalse
        /// </summary>
        public static bool Save(CNwsReport nwsReport, string filePathAndName,
            List<List<CNwsReport.CItemGroup>> itemGroupListList, CItemTool.CBaseSetting baseSetting, bool isStandardReport)
        {
            // The output image is built into nwsReport before the extension is checked, so it is
            // built even when Save then returns false for an unknown extension.
            if (isStandardReport)
            {
                CReportStandard.CreateOutputFileImage(nwsReport, itemGroupListList);
            }
            else
            {
                CReportCustom.CreateOutputFileImage(nwsReport, itemGroupListList);
            }

            // The name is upper-cased first, so "a.csv" and "A.CSV" both give ".CSV". A name with
            // no extension gives "" and, like ".xls", falls to the default branch.
            switch (Path.GetExtension(filePathAndName.ToUpper()))
            {
                case ".CSV":
                    return (new CReportCsv(nwsReport).Save(filePathAndName, baseSetting));
                case ".XLSX":
                    return (new CReportExcel(nwsReport).Save(filePathAndName, baseSetting));
                default:
                    return (false);
            }
        }
    }
}
