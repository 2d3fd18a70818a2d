/*
 * Builds an HTML report as a list of text lines in FileImage and then writes that list to disk.
 * Callers append in order: CreateHtmlFileHeader, then any number of CreateListImageStandard or
 * CreateListImageCustom tables, then CreateHtmlFileFooter, then Save. The NwsReport passed to the
 * constructor supplies two things: the locale code, which picks both the file encoding and the
 * declared charset, and the indicate-mark settings that style OK and NG cells. Both table builders
 * route every data cell through CreateDataLine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace N01Report
{
    public class CFileHtml
    {

        #region public valiable

        /// <summary>
        /// Lines of the HTML document in output order. Methods here only append to it and none
        /// clears it, so each report needs its own instance or the lines pile up.
        /// </summary>
        public List<string> FileImage { get; set; }

        #endregion

        #region private valiable

        private CNwsReport NwsReport { get; set; }

        #endregion

        #region constructor

        public CFileHtml(CNwsReport nwsReport)
        {
            NwsReport = nwsReport;

            FileImage = new List<string>();
        }

        #endregion

        #region member function

        /// <summary>
        /// Writes every FileImage line with WriteLine and returns false if opening or writing
        /// throws. The finally block closes the stream on both paths, including the early return
        /// from the catch. An existing file is overwritten because append is false.
        /// </summary>
        public bool Save(string filePathAndName)
        {
            //	ファイルエンコードを判定する（改行コードのみ異なる）
            Encoding encoding;
            // Keep this switch in step with the one in CreateHtmlFileHeader, so the bytes on disk
            // match the charset the page declares. 1041 selects Shift_JIS, 1033 selects US-ASCII,
            // and every other code selects UTF-8.
            switch (NwsReport.LocaleCode)
            {
            case 1041: 
                encoding = Encoding.GetEncoding("shift_jis");
                break;
            case 1033:
                encoding = Encoding.GetEncoding("US-ASCII");
                break;
            default: 
                encoding = Encoding.GetEncoding("utf-8");
                break;
            }

            StreamWriter stream = null;
            //	作成したファイルイメージでファイル作成
            try
            {
                stream = new StreamWriter(filePathAndName, false, encoding);

                foreach (var line in FileImage)
                {
                    stream.WriteLine(line);
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Opens the html and head elements and writes the charset meta tag from the same locale
        /// switch as Save. It then adds a table cell style and the bitmap image followed by a blank
        /// line.
        /// </summary>
        public void CreateHtmlFileHeader(string bitmapFilePathAndName)
        {
            var charset = "";
            FileImage.Add("<html>");
            FileImage.Add("<head>");
            //	ロケール別文字コードを判定
            switch (NwsReport.LocaleCode)
            {
            case 1041:
                charset = "Shift_JIS";
                break;
            case 1033:
                charset = "US-ASCII";
                break;
            default:
                charset = "UTF-8";
                break;
            }

            FileImage.Add("<meta http-equiv=\"Content-Type\" content=\"text/html;charset=" + charset + "\">");
            FileImage.Add("</head>");

            FileImage.Add("<style type=\"text/css\">TD{font-size: small;empty-cells: show;}</style>");

            //	バックアップデータでHTMLを保存している為自動化を対応
            var uriBitmap = new Uri(bitmapFilePathAndName);
            FileImage.Add("<img src=\"" + (uriBitmap.AbsoluteUri) + "\" border=\"2px\"><br>");

            FileImage.Add("<br>");
        }

        /// <summary>
        /// Emits one table for a standard item group, or nothing, returning false, when no item
        /// passes CReportStandard.IsEnableItem. The header row depends on maxCount. When maxCount
        /// is 0 or 1, the title spans two columns. When it is larger, the title is followed by one
        /// header cell per data column.
        /// </summary>
        public bool CreateListImageStandard(CNwsReport.CItemGroup itemGroup)
        {

            if (GetEnableDataCountStandard(itemGroup, out var maxCount))
            {
                FileImage.Add("<table border=\"1\" cellspacing=\"1\" cellpadding=\"0\">");

                //	タイトル行の出力
                //	以前：行タイトルを異なる行に横列で
                //	今後：行タイトル＋列タイトル
                if (maxCount <= 1)
                {
                    FileImage.Add("<tr><th valign=\"top\" nowrap colspan=\"2\">" + itemGroup.Title + "</th></tr>");
                }
                else
                {
                    var line = "<th valign=\"top\" nowrap colspan=\"1\">" + itemGroup.Title + "</th>";
                    // DataNumberTextList must hold at least maxCount entries. When the list is
                    // null, the columns are numbered instead, for example maxCount 3 gives headers
                    // 1, 2, 3.
                    if (itemGroup.DataNumberTextList!=null)
                    {
                        for (var index = 0; index < maxCount; index++)
                        {
                            line += "<th valign=\"top\" nowrap colspan=\"1\">" +
                                itemGroup.DataNumberTextList[index] + "</th>";
                        }
                    }
                    else
                    {
                        for (var index = 1; index <= maxCount; index++)
                        {
                            line += "<th valign=\"top\" nowrap colspan=\"1\">" +
                                index.ToString() + "</th>";
                        }

                    }



                    FileImage.Add("<tr>" + line + "</tr>");
                }


                //	グループ配下の項目ループ開始
                foreach (CNwsReport.CItem item in itemGroup.ItemArray)
                {
                    // Rows are filtered by item.IsEnable, while maxCount counts every item,
                    // disabled ones included.
                    if (!item.IsEnable)
                    {
                        continue;
                    }

                    //	タイトル行
                    //	以前：行タイトルを異なる行に横列で
                    //	今後：行タイトル＋列データ
                    var line = "<td valign=\"top\">" + item.Text + "</td>";


                    // DataList and JudgementList must each have at least EnableCount entries. A
                    // row can be shorter than the header when its EnableCount is below maxCount.
                    for (var index = 0; index < item.EnableCount; index++)
                    {
                        //	データリストの数だけ表データ出力
                        line += CreateDataLine(item.DataList[index].ToString(), item.JudgementList[index]);
                    }
                    FileImage.Add("<tr>" + line + "</tr>");
                }

                FileImage.Add("</table>");
                FileImage.Add("<br>");
                return true;
            }

            return false;
        }


        /// <summary>
        /// Returns true if any item passes CReportStandard.IsEnableItem, and sets dataCount to the
        /// largest EnableCount across all items. For example, counts 1, 3 and 2 give 3. An empty
        /// ItemArray gives false and 0.
        /// </summary>
        private bool GetEnableDataCountStandard(CNwsReport.CItemGroup itemGroup, out int dataCount)
        {
            bool isEnableItem = false;
            int maxCount = 0;

            foreach (CNwsReport.CItem item in itemGroup.ItemArray)
            {
                if (CReportStandard.IsEnableItem(item))
                {
                    isEnableItem = true;
                }
                maxCount = Math.Max(maxCount, item.EnableCount);
            }


            dataCount = maxCount;
            return isEnableItem;
        }


        /// <summary>
        /// Walks the two-level TablePageList3 and emits one HTML table per tableData. The first row
        /// of each tableData becomes the header cells and each later row becomes a data row.
        /// </summary>
        public void CreateListImageCustom(CTablePage tablePage)
        {
            for (var index1 = 0; index1 < tablePage.TablePageList3.Count; index1++)
            {
                for (var index2 = 0; index2 < tablePage.TablePageList3[index1].Count; index2++)
                {

                    List<CTablePage.CTableData[]> tableData = tablePage.TablePageList3[index1][index2];


                    //	グループ配下の値の最大数を取得
                    var maxCount = 0;
                    foreach (CTablePage.CTableData[] itemArray in tableData)
                    {
                        maxCount = Math.Max(maxCount, itemArray.Length);
                    }

                    // A table with no rows, or with only empty rows, is skipped here, which also
                    // keeps the tableData[0] access below from running on an empty list.
                    if (maxCount == 0)
                    {
                        continue;
                    }

                    FileImage.Add("<table border=\"1\" cellspacing=\"1\" cellpadding=\"0\">");

                    //	タイトル行の出力　行ごとにループ
                    var line = "";
                    foreach (CTablePage.CTableData itemTitle in tableData[0])
                    {
                        line = line + "<th valign=\"top\" align=\"left\">" + itemTitle.Data + "</th>";
                    }

                    FileImage.Add("<tr>" + line + "</tr>");


                    //	2行目以降のデータ行を出力
                    for (var index3 = 1; index3 < tableData.Count; index3++)
                    {
                        CTablePage.CTableData[] tableItemArray = tableData[index3];
                        line = "";


                        //	値の数だけ表データを出力
                        for (var index4 = 0; index4 < tableItemArray.Length; index4++)
                        {
                            line += CreateDataLine(tableItemArray[index4].Data, tableItemArray[index4].Judgement);
                        }
                        FileImage.Add("<tr>" + line + "</tr>");
                    }

                    FileImage.Add("</table>");
                    FileImage.Add("<br>");
                }
            }
        }

        /// <summary>
        /// Wraps one value in a td cell. Only CRLF pairs become br tags, so a lone LF passes
        /// through unchanged. For NG, the opening tags are added as font then b, and they close in
        /// reverse order. For example, red, bold and mark all on with data 5 gives the font tag,
        /// the b tag, X 5, then the closing b and font tags. For OK, only the O mark applies. Any
        /// other judgement gives plain data.
        /// </summary>
        private string CreateDataLine(string data, CNwsReport.JUDGEMENT judgement)
        {
            data = data.Replace("\r\n", "<br>");

            // Fetched on every cell, so a change to the mark settings takes effect from the next
            // cell built.
            CItemTool.CIndicateMark indicateMark = NwsReport.GetIndicateMark();

            string line = "<td valign=\"top\" align=\"left\">";

            switch (judgement)
            {
                case CNwsReport.JUDGEMENT.OK:
                    if (indicateMark.IsAddMark)
                    {
                        line += "O ";
                    }
                    line += data;
                    break;

                case CNwsReport.JUDGEMENT.NG:
                    if (indicateMark.IsRedCharacter)
                    {
                        line += "<font color=\"red\">";
                    }
                    if (indicateMark.IsBoldCharacter)
                    {
                        line += "<b>";
                    }
                    if (indicateMark.IsAddMark)
                    {
                        line += "X ";
                    }

                    line += data;

                    if (indicateMark.IsBoldCharacter)
                    {
                        line += "</b>";
                    }
                    if (indicateMark.IsRedCharacter)
                    {
                        line += "</font>";
                    }
                    break;
                default:
                    line += data;
                    break;
            }
            line += "</td>";

            return line;
        }


        /// <summary>
        /// Closes the html element. It must come after all table output and before Save.
        /// </summary>
        public void CreateHtmlFileFooter()
        {
            FileImage.Add("</html>");
        }

        #endregion
    }
}
