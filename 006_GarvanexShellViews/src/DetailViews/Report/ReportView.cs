using Garvanex.Shell.Views.DetailViews.Report.AuditReport;

namespace Garvanex.Shell.Views.DetailViews.Report
{
    /// <summary>
    /// The editor of a report: its title on the Details page (the resource details page of the
    /// groups) and the audit events it covers.
    /// </summary>
    public class ReportView : CsObjectView
    {
        public ReportView()
        {
            AddPage(PageViewType.Details, ImageType.Report, Properties.Resources.ReportView_Text,
                () => new Shared.GroupDetail.GroupDetailPageView<CentralServer.Report> { ViewModel = new GroupDetailPageViewModel<CentralServer.Report>() });
            AddPage(PageViewType.AuditReportEvents, ImageType.Events, Properties.Resources.ReportView_AuditEvents_Text,
                () => new AuditReportEventsView { ViewModel = new AuditReportEventsViewModel() });

            ViewModel = new ReportViewModel();
        }
    }
}
