/*
 * Saves the report image as an Excel file, either generated directly or written into a copy of a
 * template workbook. Without a template, Save hands the report image and page titles to
 * CFileExcel.CreateOutputFile. With one, it resolves the template path, checks that it exists and
 * is .xlsx, replaces the output with a copy, loads that copy into the shared CExcelBase and writes
 * into it through CFileExcel.UpdateOutputFile. Each failure shows a message box and makes Save
 * return false.
 */
using static N01Report.CText2;
using System;
using System.IO;
using System.Windows.Forms;

namespace N01Report
{
    /// <summary>
    /// Excel出力
    /// </summary>
    public class CReportExcel
    {
        /// <summary>
        /// 帳票ファイル形式の標準
        /// </summary>
        private const string REPORT_FORM_DEFAULT = @"Report\Form\ReportFormat1.xlsx";

        /// <summary>
        /// CNwsReport
        /// </summary>
        private CNwsReport NwsReport { get; set; }

        /// <summary>
        /// CExcelBase
        /// </summary>
        private CExcelBase ExcelBase { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nwsReport">CNwsReport</param>
        public CReportExcel(CNwsReport nwsReport)
        {
            // The CExcelBase is created once and reused by every Save on this instance.
            NwsReport = nwsReport;
            ExcelBase = new CExcelBase();
        }
        /// <summary>
        /// 出力帳票ファイルを保存
        /// </summary>
        /// <param name="filePathAndName">ファイルのパスと名前</param>
        /// <param name="baseSetting">報表出力イベント要求情報</param>
        /// <returns>trueで成功</returns>
        public bool Save(string filePathAndName, CItemTool.CBaseSetting baseSetting)
        {
            bool isSuccess;
            // 帳票ファイル形式を利用しない
            if (!baseSetting.IsEnableReportFileFormat)
            {
                isSuccess = CFileExcel.CreateOutputFile(ExcelBase, filePathAndName, NwsReport.ReportImage, baseSetting.PageTitleList);
            }
            // 帳票ファイル形式を利用する
            else
            {
                string pathAndName = baseSetting.ReportFileFormatPathAndName;
                // An empty template path selects the default form under the application's startup
                // folder.
                if (pathAndName.Length == 0)
                {
                    pathAndName = Application.StartupPath + @"\" + REPORT_FORM_DEFAULT;
                }
                // ファイル読込み
                if (!File.Exists(pathAndName))
                {
                    MessageBox.Show(TextMessage.FileReadError + ":" + pathAndName);
                    isSuccess = false;
                }
                else if (Path.GetExtension(pathAndName).ToUpper() != ".XLSX")
                {
                    // The extension comparison ignores case, so both .xlsx and .XLSX pass.
                    MessageBox.Show(TextMessage.DifferentFormFile + ":" + pathAndName);
                    isSuccess = false;
                }
                else
                {
                    // ファイルコピー
                    try
                    {
                        if (File.Exists(filePathAndName))
                        {
                            // The old output is deleted first because File.Copy without the
                            // overwrite flag fails when the destination exists.
                            File.Delete(filePathAndName);
                        }
                        File.Copy(pathAndName, filePathAndName);
                        isSuccess = true;
                    }
                    catch
                    {
                        // A delete or copy failure is reported with the template path.
                        MessageBox.Show(TextMessage.FileReadError + ":" + pathAndName);
                        isSuccess = false;
                    }
                    // Excelのコピ−
                    if (isSuccess)
                    {
                        // The copy is loaded and updated, not the template, so this method leaves
                        // the template file unchanged.
                        isSuccess = ExcelBase.ReadFile(filePathAndName);
                    }
                    // 書き込み
                    if (isSuccess)
                    {
                        isSuccess = CFileExcel.UpdateOutputFile(ExcelBase, filePathAndName, NwsReport.ReportImage, baseSetting.PageTitleList);
                    }
                }
            }
            return (isSuccess);
        }
    }
}
