namespace N01Report
{
    /// <summary>
    /// Report window of the reflow mode in the custom layout (FormReportView over ReflowFileXml).
    /// </summary>
    public class FormReflowReportCustom : FormReportView
    {
        public FormReflowReportCustom(CNwsReport nwsReport)
            : base(nwsReport, nwsReport.ReflowFileXml.ItemGroupListList, nwsReport.ReflowFileXml.BaseSetting, false)
        {
        }
    }
}
