/*
 * Lays out report items into text grids for two outputs. For the file image, CreateOutputFileImage
 * scans every item group to size a CConfiguration with pages, tables per page and each table's
 * last row and column. It totals rows and columns per page, allocates a blank string grid per
 * page, then writes each enabled item's text and data into it, stacking a page's tables with one
 * spacer row after each. For the CTableData output, a caller feeds groups through GetAreaSize,
 * builds placeholder grids with CreateTable, then fills them with the public UpdateTable. The
 * IsEnable checks filter items and cap pages at 5 and tables at 10.
 */
using System;
using System.Collections.Generic;
namespace N01Report


{
    /// <summary>
    /// カスタマイズ出力データ作成
    /// </summary>
    public class CReportCustom
    {
        /// <summary>
        /// 出力帳票の作成
        /// </summary>
        /// <param name="nwsReport">帳票データ</param>
        /// <param name="itemGroupListList">アイテムグループ 上限5ページ</param>
        public static void CreateOutputFileImage(CNwsReport nwsReport, List<List<CNwsReport.CItemGroup>> itemGroupListList)
        {
            CReportImage reportImage = nwsReport.ReportImage;
            //出力データの領域計算
            reportImage.Configuration = new CReportImage.CConfiguration();
            // Sizing must finish for all groups before any grid is allocated, because a later
            // group can raise a page's table count or a table's extent, which shifts every row
            // below it.
            foreach (List<CNwsReport.CItemGroup> itemGroupList in itemGroupListList)
            {
                foreach (CNwsReport.CItemGroup itemGroup in itemGroupList)
                {
                    UpdateConfiguration(reportImage.Configuration, itemGroup);
                }
            }
            // Turns the per-table extents into RowTotalList and ColumnMaxList, which size the
            // grids below and bound IsOkPosition, so it has to follow the complete sizing pass.
            reportImage.Configuration.UpdateRowAndColumn();
            //出力データの作成
            reportImage.OutputFileImage.Clear();
            // Every page up to PageCount gets a grid even if no item lands on it; such a page
            // receives a 1 by 1 grid from UpdateRowAndColumn.
            for (int indexPage = 0; indexPage < reportImage.Configuration.PageCount; indexPage++)
            {
                List<string[]> fileImage = new List<string[]>();
                int row = (reportImage.Configuration.RowTotalList[indexPage]);
                int column = (reportImage.Configuration.ColumnMaxList[indexPage]);
                for (int indexRow = 0; indexRow < row; indexRow++)
                {
                    string[] stringArray = new string[column];
                    for (int indexColumn = 0; indexColumn < column; indexColumn++)
                    {
                        // Cells start as empty strings; MargeFileImage treats an empty output cell
                        // as having no value and keeps the imported cell instead.
                        stringArray[indexColumn] = "";
                    }
                    fileImage.Add(stringArray);
                }
                reportImage.OutputFileImage.Add(fileImage);
            }
            // Writing starts only after every page grid exists, since a cell's row depends on the
            // final heights of all earlier tables on its page.
            foreach (List<CNwsReport.CItemGroup> itemGroupList in itemGroupListList)
            {
                foreach (CNwsReport.CItemGroup itemGroup in itemGroupList)
                {
                    UpdateTable(itemGroup, nwsReport);
                }
            }
        }
        /// <summary>
        /// CReportImage.CConfigurationの更新
        /// </summary>
        /// <param name="configuration">CReportImage.CConfiguration</param>
        /// <param name="itemGroup">CNwsReport.CItemGroup</param>
        private static void UpdateConfiguration(CReportImage.CConfiguration configuration, CNwsReport.CItemGroup itemGroup)
        {
            // Only items passing IsEnableItem are sized, so Page is 1 to 5 and Table 1 to 10,
            // which keeps both indexes inside the 5 by 10 area table that CConfiguration
            // preallocates.
            foreach (CNwsReport.CItem item in itemGroup.ItemArray)
            {
                if (IsEnableItem(item))
                {
                    int indexPage = item.Page - 1;
                    int indexTable = item.Table - 1;
                    configuration.PageCount = Math.Max(configuration.PageCount, item.Page);
                    configuration.TableCountList[indexPage] = Math.Max(configuration.TableCountList[indexPage], item.Table);
                    CReportImage.CItemArea itemArea = configuration.TableAreaListList[indexPage][indexTable];
                    // The text position widens the extent even for items whose text is not output;
                    // a zero text position leaves the extent unchanged.
                    itemArea.Position2.Row = Math.Max(itemArea.Position2.Row, item.PositionText.Row);
                    itemArea.Position2.Column = Math.Max(itemArea.Position2.Column, item.PositionText.Column);
                    int row = item.PositionData.Row;
                    // Data values run along a line Step cells apart: vertical items span
                    // EnableCount cells down the rows, others across the columns. Example: data at
                    // row 3, column 2, vertical, EnableCount 4, Step 2 ends at row 3 + 3 × 2 = 9,
                    // so the table reaches at least row 9, column 2.
                    if (item.IsVertical)
                    {
                        row += ((item.EnableCount - 1) * item.Step);
                    }
                    itemArea.Position2.Row = Math.Max(itemArea.Position2.Row, row);
                    int column = item.PositionData.Column;
                    if (!item.IsVertical)
                    {
                        column += ((item.EnableCount - 1) * item.Step);
                    }
                    itemArea.Position2.Column = Math.Max(itemArea.Position2.Column, column);
                }
            }
        }
        /// <summary>
        /// 作成した帳票を更新する
        /// </summary>
        /// <param name="itemGroup">アイテムグループ</param>
        /// <param name="nwsReport">帳票データ</param>
        /// <returns>trueで完了</returns>
        private static bool UpdateTable(CNwsReport.CItemGroup itemGroup, CNwsReport nwsReport)
        {
            CReportImage reportImage = nwsReport.ReportImage;
            // 値監視の判定設定取得・・・１０項目で使用予定
            CItemTool.CIndicateMark indicateMark = nwsReport.GetIndicateMark();
            foreach (CNwsReport.CItem item in itemGroup.ItemArray)
            {
                // テキスト部の書き込み行列取得
                if (IsEnableText(item))
                {
                    int indexPage = CTablePage.ToZeroOrigin(item.Page);
                    // Text is written only when its position falls inside the page grid; otherwise
                    // it is dropped.
                    CReportImage.CItemArea.CItemPosition itemPosition = GetFileImagePosition(item, item.PositionText, reportImage.Configuration);
                    if (itemPosition != null)
                    {
                        reportImage.OutputFileImage[indexPage][itemPosition.Row][itemPosition.Column] = item.Text;
                    }
                }
                // データ部の書き込み行列取得
                if (IsEnableData(item))
                {
                    int indexPage = CTablePage.ToZeroOrigin(item.Page);
                    // A separate position walks from the data start by Step for each value.
                    CExcelBase.CSheetPosition sheetPosition = new CExcelBase.CSheetPosition(item.PositionData);
                    for (int indexMaxCount = 0; indexMaxCount < item.EnableCount; indexMaxCount++)
                    {
                        CReportImage.CItemArea.CItemPosition itemPosition = GetFileImagePosition(item, sheetPosition, reportImage.Configuration);
                        // Stops writing this item's remaining values at the first position outside
                        // the grid; UpdateData instead skips such cells and keeps going.
                        if (itemPosition == null)
                        {
                            break;
                        }
                        string str = item.DataList[indexMaxCount].ToString();
                        // 値監視のマークの追加
                        // 暫定案・・・値監視画面と項目の設定なので、Data自体にマーク部を評価された
                        // 　　　　　・・・値監視の１０項目目で使用予定
                        if (indicateMark.IsAddMark)
                        {
                            // OK values are prefixed with "O " and NG values with "X "; any other
                            // judgement leaves the value unmarked. DataList and JudgementList are
                            // both read up to index EnableCount - 1.
                            switch (item.JudgementList[indexMaxCount])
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
                        reportImage.OutputFileImage[indexPage][itemPosition.Row][itemPosition.Column] = str;
                        // データ部の位置更新
                        if (!item.IsVertical)
                        {
                            // Horizontal items advance across columns and vertical ones down rows,
                            // matching the span counted in UpdateConfiguration.
                            sheetPosition.Column += item.Step;
                        }
                        else
                        {
                            sheetPosition.Row += item.Step;
                        }
                    }
                }
            }
            // Always reports success; values that fall out of range are dropped rather than
            // reported.
            return (true);
        }
        /// <summary>
        /// ファイルイメージの書き込みポジションを計算
        /// </summary>
        /// <param name="item">CNwsReport.CItem</param>
        /// <param name="sheetPosition">CExcelBase.CSheetPosition</param>
        /// <param name="configuration">CReportImage.CConfiguration</param>
        /// <returns>CReportImage.CItemArea.CItemPositionで、nullで行列の範囲外</returns>
        private static CReportImage.CItemArea.CItemPosition GetFileImagePosition(CNwsReport.CItem item, CExcelBase.CSheetPosition sheetPosition, CReportImage.CConfiguration configuration)
        {
            // Builds a one-based position on the page grid: the column is taken as given, and the
            // row is the item's row within its table plus the height of every earlier table on the
            // page.
            CReportImage.CItemArea.CItemPosition position = new CReportImage.CItemArea.CItemPosition();
            position.Column = sheetPosition.Column;
            int indexPage;
            // Both callers pass only items that passed IsEnableText or IsEnableData, so Page is 1
            // to 5 and the first branch applies.
            if (0 < item.Page)
            {
                indexPage = item.Page - 1;
            }
            else
            {
                indexPage = item.Page;
            }
            // Each earlier non-empty table takes its last row plus one spacer row, the same sum
            // UpdateRowAndColumn uses for the page total. Example: an item in table 3, with table
            // 1 ending at row 5, table 2 empty and data row 2, lands on row 6 + 0 + 2 = 8.
            for (int indexTable = 0; indexTable < (item.Table - 1); indexTable++)
            {
                int row = configuration.TableAreaListList[indexPage][indexTable].Position2.Row;
                if (0 < row)
                {
                    position.Row += (1 + row);
                }
            }
            position.Row += sheetPosition.Row;
            // The range check is done against the one-based totals, before the conversion to zero
            // origin below.
            if (!IsOkPosition(item, position, configuration))
            {
                return (null);
            }
            position.Row = CTablePage.ToZeroOrigin(position.Row);
            position.Column = CTablePage.ToZeroOrigin(position.Column);
            return (position);
        }
        /// <summary>
        /// 行列の範囲内か判定
        /// </summary>
        /// <param name="item">CNwsReport.CItem</param>
        /// <param name="itemPosition">CReportImage.CItemArea.CItemPosition</param>
        /// <param name="configuration">CReportImage.CConfiguration</param>
        /// <returns>範囲内でtrue</returns>
        private static bool IsOkPosition(CNwsReport.CItem item, CReportImage.CItemArea.CItemPosition itemPosition, CReportImage.CConfiguration configuration)
        {
            // Rejects a non-positive page or table, pages or tables beyond the sized
            // configuration, and rows or columns past the page totals; a value equal to a total is
            // allowed because positions are one-based here.
            if ((item.Page <= 0) || (item.Table <= 0))
            {
                return (false);
            }
            if (configuration.PageCount < item.Page)
            {
                return (false);
            }
            if (configuration.TableCountList[(item.Page - 1)] < item.Table)
            {
                return (false);
            }
            // Once the checks above pass, Page - 1 is below PageCount, so it indexes RowTotalList
            // and ColumnMaxList, which hold one entry per page.
            if (configuration.RowTotalList[(item.Page - 1)] < itemPosition.Row)
            {
                return (false);
            }
            if (configuration.ColumnMaxList[(item.Page - 1)] < itemPosition.Column)
            {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// 帳票に必要な面積を計算する
        /// </summary>
        /// <param name="abstruct">エリアテーブル用のページ情報</param>
        /// <param name="itemGroup">アイテムグループ</param>
        /// <returns>引数と同一で、エリアテーブル用のページ情報</returns>
        public static CTablePage.CAbstruct GetAreaSize(CTablePage.CAbstruct abstruct, CNwsReport.CItemGroup itemGroup)
        {
            // Grows abstruct in place, so the same object can be passed once per group; pages and
            // tables are added on demand instead of being preallocated.
            foreach (CNwsReport.CItem item in itemGroup.ItemArray)
            {
                if (IsEnableItem(item))
                {
                    abstruct.PageCount = Math.Max(abstruct.PageCount, item.Page);
                    // New pages start with a table count of 1 and an empty area list; a page that
                    // no item lands on keeps that empty list, which CreateTable checks for.
                    while (abstruct.TableCountList.Count < abstruct.PageCount)
                    {
                        abstruct.TableCountList.Add(1);
                        abstruct.ItemAreaListList.Add(new List<CReportImage.CItemArea>());
                    }
                    int indexPage = CTablePage.ToZeroOrigin(item.Page);
                    abstruct.TableCountList[indexPage] = Math.Max(abstruct.TableCountList[indexPage], item.Table);
                    // Pads the page's area list so the item's table index, Table - 1, exists.
                    while (abstruct.ItemAreaListList[indexPage].Count < abstruct.TableCountList[indexPage])
                    {
                        abstruct.ItemAreaListList[indexPage].Add(new CReportImage.CItemArea());
                    }
                    CReportImage.CItemArea area = abstruct.ItemAreaListList[indexPage][(item.Table - 1)];
                    // Unlike UpdateConfiguration, only the data span sets the extent, so text
                    // outside it is later dropped by the range check in UpdateText. Example:
                    // horizontal data at row 2, column 3, EnableCount 3, Step 1 extends the table
                    // to row 2, column 5.
                    int row = item.PositionData.Row;
                    int column = item.PositionData.Column;
                    if (!item.IsVertical)
                    {
                        column += ((item.EnableCount - 1) * item.Step);
                    }
                    else
                    {
                        row += ((item.EnableCount - 1) * item.Step);
                    }
                    area.Position2.Row = Math.Max(area.Position2.Row, row);
                    area.Position2.Column = Math.Max(area.Position2.Column, column);
                }
            }
            return (abstruct);
        }
        /// <summary>
        /// 出力帳票の計算結果を作成
        /// </summary>
        /// <param name="abstruct">エリアテーブル用のページ情報</param>
        /// <param name="tablePageList3">出力帳票</param>
        public static void CreateTable(CTablePage.CAbstruct abstruct, List<List<List<CTablePage.CTableData[]>>> tablePageList3)
        {
            // Expects abstruct as built by GetAreaSize and appends one entry per page to
            // tablePageList3, each entry holding one grid per table.
            for (int indexPage = 0; indexPage < abstruct.PageCount; indexPage++)
            {
                List<List<CTablePage.CTableData[]>> tablePageList2 = new List<List<CTablePage.CTableData[]>>();
                for (int indexTable = 0; indexTable < abstruct.TableCountList[indexPage]; indexTable++)
                {
                    // A page with no areas gets an empty table list, because its table count of 1
                    // has no area behind it.
                    if (0 < abstruct.ItemAreaListList[indexPage].Count)
                    {
                        List<CTablePage.CTableData[]> rowList = new List<CTablePage.CTableData[]>();
                        // Extents are one-based last positions, so they equal the row and column
                        // counts; a table whose extent is zero gets no rows.
                        for (int row = 0; row < abstruct.ItemAreaListList[indexPage][indexTable].Position2.Row; row++)
                        {
                            CTablePage.CTableData[] columnList = new CTablePage.CTableData[abstruct.ItemAreaListList[indexPage][indexTable].Position2.Column];
                            for (int column = 0; column < abstruct.ItemAreaListList[indexPage][indexTable].Position2.Column; column++)
                            {
                                columnList[column] = new CTablePage.CTableData();
                                // "-" marks an unfilled cell; UpdateTable and UpdateTitle replace
                                // the title cell and the number labels only while they still hold
                                // this value.
                                columnList[column].Data = "-";
                            }
                            rowList.Add(columnList);
                        }
                        tablePageList2.Add(rowList);
                    }
                }
                tablePageList3.Add(tablePageList2);
            }
        }
        /// <summary>
        /// 帳票の更新
        /// </summary>
        /// <param name="itemGroup">アイテムグループ</param>
        /// <param name="baseSetting">画面側の入力情報</param>
        /// <param name="tablePageList3">出力帳票</param>
        /// <returns>trueで完了</returns>
        public static bool UpdateTable(CNwsReport.CItemGroup itemGroup, CItemTool.CBaseSetting baseSetting, List<List<List<CTablePage.CTableData[]>>> tablePageList3)
        {
            // Indexes tablePageList3 directly by the item's page and table, so the structure must
            // cover every enabled item, as it does when CreateTable is given a GetAreaSize result
            // built from the same groups.
            foreach (CNwsReport.CItem item in itemGroup.ItemArray)
            {
                if (IsEnableItem(item))
                {
                    int indexPage = CTablePage.ToZeroOrigin(item.Page);
                    int indexTable = CTablePage.ToZeroOrigin(item.Table);
                    List<CTablePage.CTableData[]> commentList = tablePageList3[indexPage][indexTable];
                    // Tables with no rows, or with an empty first row, are skipped entirely.
                    if (0 < commentList.Count)
                    {
                        if (0 < commentList[0].Length)
                        {
                            // The top-left cell takes the title from baseSetting only while it is
                            // still a placeholder, so the first enabled item of a table sets it;
                            // text or data placed at row 1, column 1 is written afterwards and
                            // overwrites it.
                            if ((commentList[0][0].Data == "-") || (commentList[0][0].Data == ""))
                            {
                                commentList[0][0].Data = baseSetting.TableTitleListList[indexPage][indexTable];
                            }
                            // Number labels go in before text and data, so where a label slot
                            // coincides with a data cell the data value wins.
                            UpdateTitle(commentList, item, itemGroup.DataNumberTextList);
                            if (IsEnableText(item))
                            {
                                UpdateText(commentList, item);
                            }
                            if (IsEnableData(item))
                            {
                                UpdateData(commentList, item);
                            }
                        }
                    }
                }
            }
            return (true);
        }
        /// <summary>
        /// 帳票のタイトル部の更新
        /// </summary>
        /// <param name="table">帳票の１ページ１表情報</param>
        /// <param name="item">アイテム</param>
        /// <param name="dataNumberTextList">複数データで利用するタイトル情報</param>
        private static void UpdateTitle(List<CTablePage.CTableData[]> table, CNwsReport.CItem item, List<string> dataNumberTextList)
        {
            // Labels are added only for items that can hold several values and only when labels
            // were supplied; dataNumberTextList needs at least EnableCount entries.
            if ((1 < item.MaxCount) && (dataNumberTextList != null))
            {
                int row = CTablePage.ToZeroOrigin(item.PositionData.Row);
                int column = CTablePage.ToZeroOrigin(item.PositionData.Column);
                // Horizontal items get their labels on the row above the data, or on the data row
                // itself when it is the first row, Step columns apart. Example: converted data row
                // 2, column 1, Step 2, EnableCount 3 puts labels on row 1 at columns 1, 3 and 5.
                if (!item.IsVertical)
                {
                    if (0 < row)
                    {
                        row--;
                    }
                    for (int indexEnableCount = 0; indexEnableCount < item.EnableCount; indexEnableCount++)
                    {
                        // Only placeholder cells are labelled, so text already written there is
                        // kept.
                        if (table[row][column].Data == "-")
                        {
                            table[row][column].Data = dataNumberTextList[indexEnableCount];
                        }
                        column += item.Step;
                    }
                }
                else
                {
                    // Vertical items get their labels in the column left of the data, or in the
                    // data column itself at the left edge, Step rows apart.
                    if (0 < column)
                    {
                        column--;
                    }
                    for (int indexEnableCount = 0; indexEnableCount < item.EnableCount; indexEnableCount++)
                    {
                        if (table[row][column].Data == "-")
                        {
                            table[row][column].Data = dataNumberTextList[indexEnableCount];
                        }
                        row += item.Step;
                    }
                }
            }
        }
        /// <summary>
        /// 帳票のテキスト部の更新
        /// </summary>
        /// <param name="table">帳票の１ページ１表情報</param>
        /// <param name="item">アイテム</param>
        private static void UpdateText(List<CTablePage.CTableData[]> table, CNwsReport.CItem item)
        {
            // Text outside the grid is skipped without notice; because the grid is sized from data
            // spans, text has to lie within them to appear.
            int row = CTablePage.ToZeroOrigin(item.PositionText.Row);
            int column = CTablePage.ToZeroOrigin(item.PositionText.Column);
            if (IsOkPositionSetting(table, row, column))
            {
                table[row][column].Data = item.Text;
            }
        }
        /// <summary>
        /// 帳票のデータ部の更新
        /// </summary>
        /// <param name="table">帳票の１ページ１表情報</param>
        /// <param name="item">アイテム</param>
        private static void UpdateData(List<CTablePage.CTableData[]> table, CNwsReport.CItem item)
        {
            // Writes each value's string and its judgement, stepping by Step; out-of-range cells
            // are skipped but later ones are still tried.
            int row = CTablePage.ToZeroOrigin(item.PositionData.Row);
            int column = CTablePage.ToZeroOrigin(item.PositionData.Column);
            if (!item.IsVertical)
            {
                for (int indexEnableCount = 0; indexEnableCount < item.EnableCount; indexEnableCount++)
                {
                    if (IsOkPositionSetting(table, row, column))
                    {
                        table[row][column].Data = item.DataList[indexEnableCount].ToString();
                        table[row][column].Judgement = item.JudgementList[indexEnableCount];
                    }
                    column += item.Step;
                }
            }
            else
            {
                for (int indexEnableCount = 0; indexEnableCount < item.EnableCount; indexEnableCount++)
                {
                    if (IsOkPositionSetting(table, row, column))
                    {
                        table[row][column].Data = item.DataList[indexEnableCount].ToString();
                        table[row][column].Judgement = item.JudgementList[indexEnableCount];
                    }
                    row += item.Step;
                }
            }
        }
        /// <summary>
        /// リストの範囲内か
        /// </summary>
        /// <param name="table">CTablePage.CTableData[]のリスト</param>
        /// <param name="row">行</param>
        /// <param name="column">列</param>
        /// <returns>範囲内でtrue</returns>
        private static bool IsOkPositionSetting(List<CTablePage.CTableData[]> table, int row, int column)
        {
            // Checks against the length of the row itself, so rows of different widths are
            // handled.
            if (row < 0)
            {
                return (false);
            }
            if (table.Count <= row)
            {
                return (false);
            }
            if (column < 0)
            {
                return (false);
            }
            if (table[row].Length <= column)
            {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// 標準出力とカスタム出力で共通の判定
        /// </summary>
        /// <param name="item">アイテム</param>
        /// <returns>trueで検査対象</returns>
        public static bool IsEnableItem(CNwsReport.CItem item)
        {
            // Shared by both outputs: an item needs IsEnable, page 1 to 5 and table 1 to 10, the
            // limits CConfiguration preallocates. Example: page 2, table 3, text at row 0 column 4
            // and data at row 5 column 1 passes through its data position alone.
            if (!item.IsEnable)
            {
                return (false);
            }
            if ((item.Page <= 0) || (item.Page > 5))
            {
                return (false);
            }
            if ((item.Table <= 0) || (item.Table > 10))
            {
                return (false);
            }
            bool isEnableText = ((0 < item.PositionText.Row) && (0 < item.PositionText.Column));
            bool isEnableData = ((0 < item.PositionData.Row) && (0 < item.PositionData.Column));
            if ((isEnableText == false) && (isEnableData == false))
            {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// テキスト部が出力対象か
        /// </summary>
        /// <param name="item">アイテム</param>
        /// <returns>trueで出力対象</returns>
        public static bool IsEnableText(CNwsReport.CItem item)
        {
            // Same page and table limits as IsEnableItem, but the text position itself must be
            // set, so an item can pass IsEnableItem on its data alone and still fail here.
            if (!item.IsEnable)
            {
                return (false);
            }
            if ((item.Page <= 0) || (item.Page > 5))
            {
                return (false);
            }
            if ((item.Table <= 0) || (item.Table > 10))
            {
                return (false);
            }
            if ((item.PositionText.Row > 0) && (item.PositionText.Column > 0))
            {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// データ部が出力対象か
        /// </summary>
        /// <param name="item">アイテム</param>
        /// <returns>trueで出力対象</returns>
        public static bool IsEnableData(CNwsReport.CItem item)
        {
            // Checks the data start position the same way IsEnableText checks the text position;
            // EnableCount and Step are not checked.
            if (!item.IsEnable)
            {
                return (false);
            }
            if ((item.Page <= 0) || (item.Page > 5))
            {
                return (false);
            }
            if ((item.Table <= 0) || (item.Table > 10))
            {
                return (false);
            }
            if ((item.PositionData.Row > 0) && (item.PositionData.Column > 0))
            {
                return (true);
            }
            return (false);
        }
    }
}
