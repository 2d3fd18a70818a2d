/*
 * Writes the current report as a single CSV file. When the base settings enable a report form
 * file, that CSV is checked, loaded into ReportImage as its only input and merged before writing.
 * Otherwise the existing OutputFileImage is written as it stands. The output pages are joined in
 * order into one row list for CFileCsv.Save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static N01Report.CItemTool;

namespace N01Report
{
    public class CReportCsv
    {
        private CNwsReport NwsReport { get; set; }

        public CReportCsv(CNwsReport nwsReport)
        {
            NwsReport = nwsReport;
        }

        public bool Save(string filePathAndName, CBaseSetting baseSetting)
        {
            bool isResult = true;

            if (baseSetting.IsEnableReportFileFormat)
            {
                string reportFileFormatPathAndName = baseSetting.ReportFileFormatPathAndName;

                if (System.IO.File.Exists(reportFileFormatPathAndName) == false)
                {
                    System.Windows.Forms.MessageBox.Show(CText2.TextMessage.FileReadError + ":" + reportFileFormatPathAndName);
                    return false;
                }

                // The extension check ignores case, so "form.csv" and "FORM.CSV" both pass. A
                // missing file or any other extension shows a message and returns false without
                // writing.
                if (System.IO.Path.GetExtension(reportFileFormatPathAndName).ToUpper() != ".CSV")
                {
                    MessageBox.Show(CText2.TextMessage.DifferentFormFile + ":" + reportFileFormatPathAndName);
                    return false;
                }

                List<string[]> fileImage = new List<string[]>();
                isResult = CFileCsv.Load(reportFileFormatPathAndName, fileImage);

                if (isResult == true)
                {
                    // Cleared so that only this form is merged, not images left over from an
                    // earlier save.
                    NwsReport.ReportImage.InputFileImage.Clear();
                    NwsReport.ReportImage.InputFileImage.Add(fileImage);
                    NwsReport.ReportImage.MargeFileImage();
                }
            }

            // A failed form load skips writing entirely and returns false.
            if (isResult == true)
            {
                List<string[]> fileImage = GetCombinedFileImage(NwsReport.ReportImage.OutputFileImage);
                isResult = CFileCsv.Save(filePathAndName, fileImage);
            }

            return isResult;
        }

        private List<string[]> GetCombinedFileImage(List<List<string[]>> fileImage)
        {
            List<string[]> stringArrayList = new List<string[]>();

            foreach (List<string[]> stringListArrayList in fileImage)
            {
                foreach (string[] stringList in stringListArrayList)
                {
                    // Rows are added by reference rather than copied, keeping page order and then
                    // row order.
                    stringArrayList.Add(stringList);
                }
            }

            return stringArrayList;
        }
    }
}
