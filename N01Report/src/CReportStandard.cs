/*
 * Builds the standard report layout from item groups and fills a screen grid for a single group.
 * CreateOutputFileImage makes two passes over the same groups, using the same IsEnableStandard
 * filter in both. The first pass uses UpdateConfiguration to record each group's table size in the
 * shared Configuration, and UpdateRowAndColumn then produces the page areas. The code then
 * allocates one blank string grid per page, and the second pass calls UpdateTable to write titles,
 * number headers and item rows, keeping a row cursor for each page. IsEnableItem is the single
 * item filter used by the measuring pass, the writing pass and the screen display.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace N01Report
{
    /// <summary>
    /// 標準出力データ作成
    /// </summary>
    public class CReportStandard
    {
        /// <summary>
        /// 出力帳票の作成
        /// </summary>
        /// <param name="nwsReport">帳票データ</param>
        /// <param name="itemGroupListList">アイテムグループ 上限5ページ</param>
        public static void CreateOutputFileImage(CNwsReport nwsReport, List<List<CNwsReport.CItemGroup>> itemGroupListList)
        {
            // reportImage is the same object that UpdateTable later reaches through
            // nwsReport.ReportImage, so the Configuration and OutputFileImage set here are the
            // ones it writes into.
            CReportImage reportImage = nwsReport.ReportImage;
            //出力データの領域計算
            reportImage.Configuration = new CReportImage.CConfiguration();
            // The outer list position does not choose the page. Each group is placed by its own
            // PageStandard and TableStandard.
            foreach (List<CNwsReport.CItemGroup> itemGroupList in itemGroupListList)
            {
                foreach (CNwsReport.CItemGroup itemGroup in itemGroupList)
                {
                    // Only groups marked for standard output are measured here and written below,
                    // and both loops must use the same filter.
                    if (itemGroup.IsEnableStandard)
                    {
                        UpdateConfiguration(reportImage, itemGroup);
                    }
                }
            }
            // This must run after every group has been measured, because the grid allocation below
            // reads PageAreaList[page].Position2 for each page's row and column counts.
            reportImage.Configuration.UpdateRowAndColumn();
            //出力データの作成
            reportImage.OutputFileImage.Clear();
            for (int indexPage = 0; indexPage < reportImage.Configuration.PageCount; indexPage++)
            {
                List<string[]> fileImage = new List<string[]>();
                for (int indexRow = 0; indexRow < reportImage.Configuration.PageAreaList[indexPage].Position2.Row; indexRow++)
                {
                    string[] stringArray = new string[reportImage.Configuration.PageAreaList[indexPage].Position2.Column];
                    for (int indexColumn = 0; indexColumn < reportImage.Configuration.PageAreaList[indexPage].Position2.Column; indexColumn++)
                    {
                        // Every cell starts as an empty string, so cells no group writes to stay
                        // empty rather than null.
                        stringArray[indexColumn] = "";
                    }
                    fileImage.Add(stringArray);
                }
                reportImage.OutputFileImage.Add(fileImage);
            }
            // 標準出力で使用するページ数分0を作成
            // 書き方をよくするためfor文としている
            List<int> indexRowList = new List<int>();
            // There is one row cursor per page, starting at 0. UpdateTable increments the cursor
            // before writing a group's title, so the first group on a page gets its title on row 1
            // and row 0 stays blank.
            for (int indexPage = 0; indexPage < reportImage.Configuration.PageCount; indexPage++)
            {
                indexRowList.Add(0);
            }
            foreach (List<CNwsReport.CItemGroup> itemGroupList in itemGroupListList)
            {
                foreach (CNwsReport.CItemGroup itemGroup in itemGroupList)
                {
                    if (itemGroup.IsEnableStandard)
                    {
                        // UpdateTable changes the list in place and returns it. Later groups on
                        // the same page continue from the row where the previous group stopped.
                        indexRowList = UpdateTable(indexRowList, itemGroup, nwsReport);
                    }
                }
            }
        }
        /// <summary>
        /// 標準出力時の設定値を更新する
        /// </summary>
        /// <param name="reportImage">出力／取込データ</param>
        /// <param name="itemGroup">アイテムグループ</param>
        private static void UpdateConfiguration(CReportImage reportImage, CNwsReport.CItemGroup itemGroup)
        {
            // 指定なしは処理しない
            if (!((itemGroup.PageStandard == 0) && (itemGroup.TableStandard == 0)))
            {
                // A group is skipped only when both PageStandard and TableStandard are 0. A group
                // with just one of them set to 0 is still measured.
                int pageIndex = CTablePage.ToZeroOrigin(itemGroup.PageStandard);
                int tableIndex = CTablePage.ToZeroOrigin(itemGroup.TableStandard);
                // PageCount grows to the highest PageStandard seen. For example, groups on pages 1
                // and 3 give PageCount 3, so page 2 is still counted and gets a grid.
                reportImage.Configuration.PageCount = System.Math.Max(reportImage.Configuration.PageCount, itemGroup.PageStandard);
                // The table count of each page likewise grows to the highest TableStandard among
                // the groups on that page.
                reportImage.Configuration.TableCountList[pageIndex] = System.Math.Max(reportImage.Configuration.TableCountList[pageIndex], itemGroup.TableStandard);
                int row = 0;
                int column = 0;
                // Only enabled items count. Row is the number of item rows, and column is the
                // widest item plus its label column.
                foreach (CNwsReport.CItem item in itemGroup.ItemArray)
                {
                    if (IsEnableItem(item))
                    {
                        row++;
                        // The width is one label column plus the longest value run.
                        column = System.Math.Max(column, 1 + item.EnableCount);  // 1+：項目名の右数マス目を足す
                    }
                }
                CReportImage.CItemArea itemArea = reportImage.Configuration.TableAreaListList[pageIndex][tableIndex];
                itemArea.Position1.Row = 1;
                itemArea.Position1.Column = 1;
                // The height is one title row plus one row per item. The separator row that
                // UpdateTable adds before each group is counted once for each table by
                // UpdateRowAndColumn.
                itemArea.Position2.Row = 1 + row;  // 項目名の行
                // Example: enabled items with EnableCount 2 and 4 give Position2 of row 3 and
                // column 5.
                itemArea.Position2.Column = column;
            }
        }
        /// <summary>
        /// 標準出力時のテーブル情報を更新する
        /// </summary>
        /// <param name="indexRowList">表の1行のインデックスリスト</param>
        /// <param name="itemGroup">アイテムグループ</param>
        /// <param name="nwsReport">帳票データ</param>
        /// <returns>更新後の表の1行のインデックスリスト</returns>
        private static List<int> UpdateTable(List<int> indexRowList, CNwsReport.CItemGroup itemGroup, CNwsReport nwsReport)
        {
            List<List<string[]>> fileImage = nwsReport.ReportImage.OutputFileImage;
            // 値監視の判定設定取得・・・１０項目で使用予定
            CItemTool.CIndicateMark indicateMark = nwsReport.GetIndicateMark();
            // The cursor is selected by the group's page, so groups on the same page stack
            // downward in the order they are passed in.
            int indexPage = CTablePage.ToZeroOrigin(itemGroup.PageStandard);
            // 1行追加(表の区切り行)
            indexRowList[indexPage]++;
            // グループのタイトル
            fileImage[indexPage][indexRowList[indexPage]][0] = itemGroup.Title;
            // 出力時にDataList.Countは整数という前提
            int maxCount = 1;
            foreach (CNwsReport.CItem item in itemGroup.ItemArray)
            {
                // maxCount ignores disabled items and is at least 1. For example, enabled items
                // with EnableCount 2 and 3 give 3, which turns on the numbered headers below.
                maxCount = IsEnableItem(item) ? System.Math.Max(maxCount, item.EnableCount) : maxCount;
            }
            // 複数比較用の番号(タイトルと同じ行)
            if (1 < maxCount)
            {
                // DataNumberTextList must hold at least maxCount entries.
                for (int countIndex = 0; countIndex < maxCount; countIndex++)
                {
                    // The headers occupy columns 1 to maxCount of the title row, above the
                    // matching value columns.
                    fileImage[indexPage][indexRowList[indexPage]][1 + countIndex] = itemGroup.DataNumberTextList[countIndex];
                }
            }
            // This moves past the title row, so the first item row sits directly under the title.
            indexRowList[indexPage]++;
            // アイテム行を追加
            foreach (CNwsReport.CItem item in itemGroup.ItemArray)
            {
                if (IsEnableItem(item))
                {
                    // 項目名
                    int column = 0;
                    // Each enabled item fills exactly one row: its label in column 0, then values
                    // in columns 1..EnableCount.
                    if (IsOkPosition(indexRowList[indexPage], column, fileImage[indexPage]))
                    {
                        // IsOkPosition guards each write, so a cell outside the page grid is
                        // skipped instead of throwing. The row cursor still advances.
                        fileImage[indexPage][indexRowList[indexPage]][column] = item.Text;
                    }
                    // 設定データ
                    for (int itemIndex = 0; itemIndex < item.EnableCount; itemIndex++)
                    {
                        column++;
                        if (IsOkPosition(indexRowList[indexPage], column, fileImage[indexPage]))
                        {
                            string str = item.DataList[itemIndex].ToString();
                            // 値監視のマークの追加
                            // 暫定案・・・値監視画面と項目の設定なので、Data自体にマーク部を評価された
                            // 　　　　　・・・値監視の１０項目目で使用予定
                            if (indicateMark.IsAddMark)
                            {
                                // Marks are added only when IsAddMark is set. OK prefixes "O ", NG
                                // prefixes "X ", and any other judgement leaves the text
                                // unchanged. For example, 12.5 judged NG becomes "X 12.5".
                                switch (item.JudgementList[itemIndex])
                                {
                                    case CNwsReport.JUDGEMENT.OK:
                                        str = "O " + str;
                                        break;
                                    case CNwsReport.JUDGEMENT.NG:
                                        str = "X " + str;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            fileImage[indexPage][indexRowList[indexPage]][column] = str;
                        }
                    }
                    // The cursor advances once per enabled item, even when some of its cells were
                    // skipped as out of range.
                    indexRowList[indexPage]++;
                }
            }
            // The list returned is the same instance that was passed in.
            return (indexRowList);
        }
        /// <summary>
        /// 行列の範囲内か判定
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="column">列</param>
        /// <param name="fileImage">ファイルイメージ</param>
        /// <returns>行列の範囲内でtrue</returns>
        private static bool IsOkPosition(int row, int column, List<string[]> fileImage)
        {
            // The result is true only when 0 <= row < fileImage.Count and 0 <= column < that row's
            // length. For example, row 5 in a 5-row grid gives false.
            if (row < 0)
            {
                return (false);
            }
            if (fileImage.Count <= row)
            {
                return (false);
            }
            if (column < 0)
            {
                return (false);
            }
            if (fileImage[row].Length <= column)
            {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// 帳票画面を標準出力表示で更新する
        /// </summary>
        /// <param name="dataGridView">更新対象</param>
        /// <param name="itemGroup">アイテムグループ</param>
        /// <param name="indicateMark">値監視の判定設定</param>
        public static void UpdateReportView(DataGridView dataGridView, CNwsReport.CItemGroup itemGroup, CItemTool.CIndicateMark indicateMark)
        {
            // 表示データが存在するなら更新する
            bool isEnableGroup = false;
            // The grid is shown only when at least one item is enabled. Otherwise it is hidden and
            // its contents are left untouched.
            foreach (CNwsReport.CItem item in itemGroup.ItemArray)
            {
                if (IsEnableItem(item))
                {
                    isEnableGroup = true;
                    break;
                }
            }
            if (isEnableGroup)
            {
                dataGridView.Visible = true;
                dataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // Unlike maxCount in UpdateTable, this maximum also counts disabled items, so the
                // screen can have more value columns than the file output.
                int countMax = 1;
                foreach (CNwsReport.CItem item in itemGroup.ItemArray)
                {
                    if (countMax < item.EnableCount)
                    {
                        countMax = item.EnableCount;
                    }
                }
                // Column count comes from the widest item, so every row added below fits.
                CReportTool.InitialDataGridViewReportSetting(dataGridView, itemGroup.Title, countMax, itemGroup.DataNumberTextList);
                AppendDataGridViewReportSetting(dataGridView, itemGroup, itemGroup.ItemArray, indicateMark);
            }
            else
            {
                dataGridView.Visible = false;
            }
        }
        /// <summary>
        /// 帳票画面に項目を追加する
        /// </summary>
        /// <param name="dataGridView">帳票画面</param>
        /// <param name="itemGroup">アイテムグループ</param>
        /// <param name="itemArray">帳票の項目情報</param>
        /// <param name="indicateMark">値監視の判定設定</param>
        private static void AppendDataGridViewReportSetting(DataGridView dataGridView, CNwsReport.CItemGroup itemGroup, CNwsReport.CItem[] itemArray, CItemTool.CIndicateMark indicateMark)
        {
            // 項目の表示設定
            foreach (CNwsReport.CItem item in itemArray)
            {
                if (IsEnableItem(item))
                {
                    // Each row holds the label followed by EnableCount values. For example,
                    // EnableCount 2 gives three cells. DataList must hold at least EnableCount
                    // entries.
                    List<string> list = new List<string>();
                    list.Add(item.Text);
                    for (int index = 0; index < item.EnableCount; index++)
                    {
                        list.Add(item.DataList[index].ToString());
                    }
                    dataGridView.Rows.Add(list.ToArray());
                    for (int index = 0; index < item.EnableCount; index++)
                    {
                        // Cell index 1 + index skips the label column, so each value's judgement
                        // is applied to that value's own cell.
                        CReportTool.UpdateCellAttribute(dataGridView, dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[(1 + index)], item.JudgementList[index], indicateMark);
                    }
                }
            }
        }
        /// <summary>
        /// 標準出力とカスタム出力で共通の判定
        /// </summary>
        /// <param name="item">アイテム</param>
        /// <returns>trueで検査対象</returns>
        public static bool IsEnableItem(CNwsReport.CItem item)
        {
            // The standard layout ignores page, table and position settings, and only the IsEnable
            // flag matters.
            return (item.IsEnable);
        }
    }
}
