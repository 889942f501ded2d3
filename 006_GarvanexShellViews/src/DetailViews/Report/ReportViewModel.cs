namespace Garvanex.Shell.Views.DetailViews.Report
{
    /// <summary>
    /// A report in the configuration: its title, the audit events it covers and the pages every
    /// resource has.
    /// </summary>
    public class ReportViewModel : ResourcePagesViewModel<CentralServer.Report>
    {
        public ReportViewModel() : base(PageViewType.AuditReportEvents)
        {
        }
    }
}
