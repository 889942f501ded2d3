using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Report
{
    /// <summary>
    /// A report in the configuration: its title, the audit events it covers and the pages every
    /// resource has.
    /// </summary>
    public class ReportViewModel : ResourceViewModel<CentralServer.Report>
    {
        public ReportViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AuditReportEvents));
        }
    }
}
