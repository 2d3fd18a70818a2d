namespace N01Report
{
    /// <summary>
    /// Print window of the reflow mode report (FormReportPrint over ReflowFileXml).
    /// </summary>
    public class FormReflowPrint : FormReportPrint
    {
        public FormReflowPrint(CNwsReport nwsReport, string bitmapFilePathAndName)
            : base(nwsReport, bitmapFilePathAndName, nwsReport.ReflowFileXml.ItemGroupListList, nwsReport.ReflowFileXml.BaseSetting)
        {
        }
    }
}
