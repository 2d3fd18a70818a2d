namespace N01Report
{
    /// <summary>
    /// Report window of the general mode in the custom layout (FormReportView over GeneralFileXml).
    /// </summary>
    public class FormGeneralReportCustom : FormReportView
    {
        public FormGeneralReportCustom(CNwsReport nwsReport)
            : base(nwsReport, nwsReport.GeneralFileXml.ItemGroupListList, nwsReport.GeneralFileXml.BaseSetting, false)
        {
        }
    }
}
