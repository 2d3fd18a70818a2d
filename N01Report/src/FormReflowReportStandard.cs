namespace N01Report
{
    /// <summary>
    /// Report window of the reflow mode in the standard layout (FormReportView over ReflowFileXml).
    /// </summary>
    public class FormReflowReportStandard : FormReportView
    {
        public FormReflowReportStandard(CNwsReport nwsReport)
            : base(nwsReport, nwsReport.ReflowFileXml.ItemGroupListList, nwsReport.ReflowFileXml.BaseSetting, true)
        {
        }
    }
}
