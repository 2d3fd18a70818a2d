/*
 * Holds a report as per-page grids of strings: an imported image, an output image, and the
 * CConfiguration that sizes the output. MargeFileImage lays the output over the imported image, so
 * non-empty output cells replace imported values, and leaves the result in OutputFileImage.
 * CConfiguration preallocates 5 pages of 10 table areas, whose end positions are filled elsewhere
 * and then totalled per page by UpdateRowAndColumn.
 */
using System.Collections.Generic;
namespace N01Report
{
    /// <summary>
    /// レポートイメージクラス
    /// </summary>
    public class CReportImage
    {
        /// <summary>
        /// 取込んだ帳票イメージ<ページ毎の表の1行><項目>
        /// </summary>
        public List<List<string[]>> InputFileImage { get; set; }

        /// <summary>
        /// 出力対象の帳票イメージ<ページ毎の表の1行><項目>
        /// </summary>
        public List<List<string[]>> OutputFileImage { get; set; }

        /// <summary>
        /// 動作設定イメージ
        /// </summary>
        public CConfiguration Configuration { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CReportImage()
        {
            InputFileImage = new List<List<string[]>>();
            OutputFileImage = new List<List<string[]>>();
            Configuration = new CConfiguration();
        }

        /// <summary>
        /// 帳票イメージの結合
        /// </summary>
        public void MargeFileImage()
        {
            List<List<string[]>> mergedimage = new List<List<string[]>>();
            int pageCount = System.Math.Max(InputFileImage.Count, OutputFileImage.Count);
            // Both images are padded to the same page count; this adds empty pages to
            // InputFileImage as well, so the input image changes too.
            while (InputFileImage.Count < pageCount)
            {
                InputFileImage.Add(new List<string[]>());
            }
            while (OutputFileImage.Count < pageCount)
            {
                OutputFileImage.Add(new List<string[]>());
            }
            for (int pageIndex = 0; pageIndex < pageCount; pageIndex++)
            {
                // Each page's width is the widest imported row or the page's ColumnMaxList entry,
                // whichever is larger, so imported rows are never cut short.
                int columnCount = 0;
                for (int rowIndex = 0; rowIndex < InputFileImage[pageIndex].Count; rowIndex++)
                {
                    columnCount = System.Math.Max(columnCount, InputFileImage[pageIndex][rowIndex].Length);
                }
                if (pageIndex < Configuration.ColumnMaxList.Count)
                {
                    columnCount = System.Math.Max(columnCount, Configuration.ColumnMaxList[pageIndex]);
                }

                // 出力対象と更新対象の差分を吸収する
                List<string[]> mergedRow = new List<string[]>();
                int rowCount = System.Math.Max(InputFileImage[pageIndex].Count, OutputFileImage[pageIndex].Count);
                for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                {
                    // In rows past the imported ones, only non-empty output cells are set and the
                    // other cells stay null.
                    string[] columnList = new string[columnCount];
                    // 列を超えた分はクリアされる
                    if (rowIndex < InputFileImage[pageIndex].Count)
                    {
                        for (int columnIndex = 0; columnIndex < InputFileImage[pageIndex][rowIndex].Length; columnIndex++)
                        {
                            columnList[columnIndex] = string.Copy(InputFileImage[pageIndex][rowIndex][columnIndex]);
                        }
                        // 行に足りない分は""で補完する
                        for (int columnIndex = InputFileImage[pageIndex][rowIndex].Length; columnIndex < columnCount; columnIndex++)
                        {
                            columnList[columnIndex] = "";
                        }
                    }
                    if (rowIndex < OutputFileImage[pageIndex].Count)
                    {
                        for (int columnIndex = 0; columnIndex < OutputFileImage[pageIndex][rowIndex].Length; columnIndex++)
                        {
                            // An empty output cell counts as no value, so the imported value
                            // survives. Example: imported ["a","b"], output ["","X",""] and width
                            // 3 give ["a","X",""].
                            if (OutputFileImage[pageIndex][rowIndex][columnIndex] != "")
                            {
                                columnList[columnIndex] = string.Copy(OutputFileImage[pageIndex][rowIndex][columnIndex]);
                            }
                        }
                    }
                    mergedRow.Add(columnList);
                }
                mergedimage.Add(mergedRow);
            }
            // The merged grid replaces OutputFileImage, while InputFileImage keeps its padded
            // contents.
            OutputFileImage = mergedimage;
        }

        #region サブクラス
        /// <summary>
        /// ページの領域情報
        /// </summary>
        public class CItemArea
        {
            /// <summary>
            /// 表の始点
            /// </summary>
            public CItemPosition Position1 { get; set; }

            /// <summary>
            /// 表の終点
            /// </summary>
            public CItemPosition Position2 { get; set; }

            /// <summary>
            /// デフォルトコンストラクタ
            /// </summary>
            public CItemArea()
            {
                // In the code shown only Position2 carries table extents, as the last one-based
                // row and column; page areas set Position1 to (1, 1).
                Position1 = new CItemPosition();
                Position2 = new CItemPosition();
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="itemPosition1Row">始点の行</param>
            /// <param name="itemPosition1Column">始点の列</param>
            /// <param name="itemPosition2Row">終点の行</param>
            /// <param name="itemPosition2Column">終点の列</param>
            public CItemArea(int itemPosition1Row, int itemPosition1Column, int itemPosition2Row, int itemPosition2Column)
            {
                Position1 = new CItemPosition(itemPosition1Row, itemPosition1Column);
                Position2 = new CItemPosition(itemPosition2Row, itemPosition2Column);
            }

            /// <summary>
            /// ページ内の表を管理する専用クラス
            /// EXCELのCSheetPositionと違うので、行番号の変更を抑える
            /// 0から始まる整数
            /// </summary>
            public class CItemPosition
            {
                /// <summary>
                /// 行
                /// </summary>
                public int Row { get; set; }
                /// <summary>
                /// 列
                /// </summary>
                public int Column { get; set; }

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public CItemPosition()
                {
                    Row = 0;
                    Column = 0;
                }

                /// <summary>
                /// コンストラクタ
                /// </summary>
                /// <param name="row">行</param>
                /// <param name="column">列</param>
                public CItemPosition(int row, int column)
                {
                    Row = row;
                    Column = column;
                }
            }
        }

        /// <summary>
        /// 動作設定イメージクラスのサブクラス
        /// </summary>
        public class CConfiguration
        {
            /// <summary>
            /// ページ数
            /// </summary>
            public int PageCount { get; set; }

            /// <summary>
            /// 表の数(0から始まるページ順)
            /// </summary>
            public List<int> TableCountList { get; set; }

            /// <summary>
            /// 表の領域(0から始まるページ順,0から始まる表順)
            /// </summary>
            public List<List<CItemArea>> TableAreaListList { get; set; }

            /// <summary>
            /// 出力する表の全行(0から始まるページ順)
            /// </summary>
            public List<int> RowTotalList { get; set; }

            /// <summary>
            /// 出力する項目の最大数(0からスタートするページ順)
            /// </summary>
            public List<int> ColumnMaxList { get; set; }

            /// <summary>
            /// ページの大きさ(0からスタートするページ順)
            /// </summary>
            public List<CItemArea> PageAreaList { get; set; }

            /// <summary>
            /// 設定情報のインスタンスを生成する
            /// </summary>
            public CConfiguration()
            {
                // The 5 pages and 10 tables per page match the limits in
                // CReportCustom.IsEnableItem, so UpdateConfiguration can index by page and table
                // without growing the lists; the per-page totals stay empty until
                // UpdateRowAndColumn runs.
                PageCount = 0;
                TableCountList = new List<int>();
                TableAreaListList = new List<List<CItemArea>>();
                for (int indexPage = 0; indexPage < 5; indexPage++)
                {
                    TableCountList.Add(0);
                    List<CItemArea> itemAreaList = new List<CItemArea>();
                    for (int indexTable = 0; indexTable < 10; indexTable++)
                    {
                        itemAreaList.Add(new CItemArea());
                    }
                    TableAreaListList.Add(itemAreaList);
                }
                RowTotalList = new List<int>();
                ColumnMaxList = new List<int>();
                PageAreaList = new List<CItemArea>();
            }

            /// <summary>
            /// 面積情報を計算
            /// </summary>
            public void UpdateRowAndColumn()
            {
                // RowTotalList and ColumnMaxList are rebuilt with one entry per page up to
                // PageCount, while PageAreaList is appended to and not cleared.
                RowTotalList.Clear();
                ColumnMaxList.Clear();
                for (int indexPage = 0; indexPage < PageCount; indexPage++)
                {
                    int row;
                    int column;
                    if (0 < TableCountList[indexPage])
                    {
                        row = 0;
                        column = 0;
                        for (int indexTable = 0; indexTable < TableCountList[indexPage]; indexTable++)
                        {
                            // Each non-empty table adds its height plus one spacer row, and empty
                            // tables add nothing. Example: tables ending at rows 5, 0, 3 and
                            // columns 4, 0, 6 give 6 + 0 + 4 = 10 rows and 6 columns.
                            int row2 = TableAreaListList[indexPage][indexTable].Position2.Row;
                            if (0 < row2)
                            {
                                row += (1 + row2);
                            }
                            column = System.Math.Max(column, TableAreaListList[indexPage][indexTable].Position2.Column);
                        }
                    }
                    else
                    {
                        // A page without tables still gets one row and one column, so its grid has
                        // a cell.
                        row = 1;
                        column = 1;
                    }
                    RowTotalList.Add(row);
                    ColumnMaxList.Add(column);
                    // Records each page as an area from (1, 1) to its row and column totals.
                    PageAreaList.Add(new CItemArea(1, 1, row, column));
                }
            }
        }
        #endregion
    }
}
