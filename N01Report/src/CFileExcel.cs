/*
 * Copies a report's per-page string grids into the CExcelBase buffers, one 2-D object array per
 * sheet, then has CExcelBase create or update the file. Page n of OutputFileImage goes to
 * DataObjectList[n+1] and SheetNameList[n], and every cell is shifted by one, so row and column 0
 * are never written. CreateOutputFile starts from freshly allocated buffers. UpdateOutputFile
 * keeps the existing buffers, grows them when needed and writes only non-empty strings over them.
 * pageTitleList must have at least as many entries as there are pages.
 */
using System;
using System.Collections.Generic;

namespace N01Report
{
    public class CFileExcel
    {
        // 出力ファイルの作成： ---------------------------------
        // 戻り値   ：true=正常終了、false=異常終了
        // 引数1　　：excelBase＝Excel処理
        // 引数2　　：filePathAndName＝EXCELのファイル名とパス
        // 引数3　　：reportImage＝印刷内容作業域
        // 引数4　　：pageTitleList＝シート名一覧
        public static bool CreateOutputFile(CExcelBase excelBase, string filePathAndName, CReportImage reportImage, List<string> pageTitleList)
        {
            // シートの大きさを見つける
            int row = 1;
            int col = 1;
            // The sheet size is the largest Position2 row and column over all configured areas,
            // with a minimum of 1 by 1.
            foreach (CReportImage.CItemArea area in reportImage.Configuration.PageAreaList)
            {
                row = Math.Max(row, area.Position2.Row);
                col = Math.Max(col, area.Position2.Column);
            }
            // シートの大きさに応じた作業域を獲得し、クリアしておく
            excelBase.InitialDataObjectList(reportImage.Configuration.PageCount + 1, row, col);

            // 出力ファイルから１シート取出し
            for (int ixPage = 0; ixPage < reportImage.OutputFileImage.Count; ixPage++)
            {
                // Excelシート番号
                int ixSheet = 1 + ixPage;

                // Excelシート行出力
                for (int ixRow = 0; ixRow < reportImage.OutputFileImage[ixPage].Count; ixRow++)
                {
                    // Row and column indexes are 1-based in the buffer, so report cell [0][0]
                    // lands at [1,1].
                    int ixRow2 = 1 + ixRow;

                    // Excelシート行内連続セル出力（1行を１回で出力する為に連続セルで出力する）
                    for (int ixCol = 0; ixCol < reportImage.OutputFileImage[ixPage][ixRow].Length; ixCol++)
                    {
                        int ixCol2 = 1 + ixCol;

                        // Excelシート文字列出力
                        excelBase.DataObjectList[ixSheet][ixRow2, ixCol2] = reportImage.OutputFileImage[ixPage][ixRow][ixCol];
                    }
                }


                // Excelシート名設定
                if (excelBase.SheetNameList.Count <= ixPage)
                {
                    // Missing names are filled with a default so the indexer below stays in range.
                    excelBase.SheetNameList.Add("Sheet" + (1 + ixPage).ToString());
                }
                if (pageTitleList[ixPage] != "")
                {
                    // A non-empty page title replaces the default or existing name. An empty title
                    // keeps it.
                    excelBase.SheetNameList[ixPage] = pageTitleList[ixPage];
                }

            }
            // ファイル作成
            return (excelBase.CreateFile(filePathAndName));
        }




        // 出力ファイルの更新： ---------------------------------
        // 戻り値   ：true=正常終了、false=異常終了
        // 引数1　　：excelBase＝Excel処理
        // 引数2　　：filePathAndName＝EXCELのファイル名とパス
        // 引数3　　：reportImage＝印刷内容作業域
        // 引数4　　：pageTitleList＝シート名一覧
        public static bool UpdateOutputFile(CExcelBase excelBase, string filePathAndName, CReportImage reportImage, List<string> pageTitleList)
        {
            // 出力ファイルから１シート取出し
            for (int ixPage = 0; ixPage < reportImage.OutputFileImage.Count; ixPage++)
            {
                // Excelシート番号
                int ixSheet = 1 + ixPage;

                // An existing sheet buffer is merged into. Otherwise a new one is built and
                // appended in the else branch.
                if (ixSheet < excelBase.DataObjectList.Count)
                {
                    // Excelシート作成（ファイルが更新後小さくなることはない）
                    if (excelBase.DataObjectList[ixSheet] == null)
                    {
                        // Excelシート作成
                        excelBase.DataObjectList[ixSheet] = CreateSheet(reportImage, ixPage);
                    }

                    // Excelシート作成方法変更
                    excelBase.DataObjectList[ixSheet] = UpdateDataObject(excelBase.DataObjectList[ixSheet], reportImage.OutputFileImage[ixPage]);

                    // Excelシート不足時
                    object[,] dataObject = excelBase.DataObjectList[ixSheet];


                    // Excelシート行出力
                    for (int ixRow = 0; ixRow < reportImage.OutputFileImage[ixPage].Count; ixRow++)
                    {
                        int ixRow2 = 1 + ixRow;

                        // Excelシート行内連続セル出力（1行を１回で出力する為に連続セルで出力する）
                        for (int ixCol = 0; ixCol < reportImage.OutputFileImage[ixPage][ixRow].Length; ixCol++)
                        {
                            int ixCol2 = 1 + ixCol;

                            // Excelシートに文字列出力
                            string text = reportImage.OutputFileImage[ixPage][ixRow][ixCol];
                            // Empty strings are skipped, so cells already in the buffer survive
                            // when the report has nothing there. Sheet names are not changed in
                            // this branch.
                            if (text != "")
                            {
                                dataObject[ixRow2, ixCol2] = text;
                            }
                        }
                    }
                }
                else
                {
                    // Excelシート作成
                    object[,] dataObject = CreateSheet(reportImage, ixPage);
                    // Add always appends at the end of the list, whatever ixSheet is.
                    excelBase.DataObjectList.Add(dataObject);

                    // Excelシート名設定
                    if (excelBase.SheetNameList.Count <= ixPage)
                    {
                        excelBase.SheetNameList.Add("Sheet" + (1 + ixPage).ToString());
                    }
                    if (pageTitleList[ixPage] != "")
                    {
                        excelBase.SheetNameList[ixPage] = pageTitleList[ixPage];
                    }
                }
            }
            // ファイル作成
            return (excelBase.UpdateFile(filePathAndName));
        }

        // Excelシート作成方法変更
        private static object[,] UpdateDataObject(object[,] dataObject, List<string[]> fileImagePage)
        {
            // Excelシート大きさの見直し（減ることはない）
            int colMax = 0;

            // The widest row sets the column need. Rows may differ in length.
            for (int ixRow = 0; ixRow < fileImagePage.Count; ixRow++)
            {
                colMax = Math.Max(colMax, fileImagePage[ixRow].Length);
            }

            // Grows only, never shrinks. For example, an existing 5×4 array and a page of 6 rows,
            // at most 3 wide, need 7×4, so a 7×4 array is made and the old cells are copied in.
            if (dataObject.GetLength(0) < (fileImagePage.Count + 1) || dataObject.GetLength(1) < (colMax + 1))
            {
                // Sizes come from each upper bound plus 1, so every old index up to the upper
                // bound fits in the new array.
                object[,] dataObjectNew = new object[Math.Max(dataObject.GetUpperBound(0) + 1, fileImagePage.Count + 1), Math.Max(dataObject.GetUpperBound(1) + 1, colMax + 1)];
                for (int ixRow = dataObject.GetLowerBound(0); ixRow <= dataObject.GetUpperBound(0); ixRow++)
                {
                    for (int ixCol = dataObject.GetLowerBound(1); ixCol <= dataObject.GetUpperBound(1); ixCol++)
                    {
                        dataObjectNew[ixRow, ixCol] = dataObject[ixRow, ixCol];
                    }
                }
                dataObject = dataObjectNew;
            }

            return (dataObject);
        }


        // Excelシート作成
        private static object[,] CreateSheet(CReportImage reportImage, int indexPage)
        {
            // Excelシート不足時のシートの大きさ必要な分を追加作成
            object[,] dataObjectNew = new object[reportImage.OutputFileImage[indexPage].Count + 1, reportImage.OutputFileImage[indexPage][0].Length + 1];

            // すでにある修正後の状態を新規シートにコピー
            for (int ixRow = 0; ixRow < reportImage.OutputFileImage[indexPage].Count; ixRow++)
            {
                int ixRow2 = 1 + ixRow;

                // Excelシートに文字列出力
                for (int ixCol = 0; ixCol < reportImage.OutputFileImage[indexPage][ixRow].Length; ixCol++)
                {
                    int ixCol2 = 1 + ixCol;

                    dataObjectNew[ixRow2, ixCol2] = reportImage.OutputFileImage[indexPage][ixRow][ixCol];
                }
            }
            return (dataObjectNew);
        }
    }
}
