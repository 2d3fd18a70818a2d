namespace N01Report
{
    /// <summary>
    /// Print window of the general mode report (FormReportPrint over GeneralFileXml).
    /// </summary>
    public class FormGeneralPrint : FormReportPrint
    {
        public FormGeneralPrint(CNwsReport nwsReport, string bitmapFilePathAndName)
            : base(nwsReport, bitmapFilePathAndName, nwsReport.GeneralFileXml.ItemGroupListList, nwsReport.GeneralFileXml.BaseSetting)
        {
        }
    }
}
