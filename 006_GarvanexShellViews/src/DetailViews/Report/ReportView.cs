using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.Report.AuditReport;
using Garvanex.Views;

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
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Properties.Resources.ReportView_Text,
                Image = ImageHelper.GetImage16(ImageType.Report),
                Activator = () => new ViewWrapper
                {
                    View = new Shared.GroupDetail.GroupDetailPageView<CentralServer.Report> { ViewModel = new GroupDetailPageViewModel<CentralServer.Report>() },
                    Caption = Properties.Resources.ReportView_Text
                }
            });
            ViewInfos.Add(PageViewType.AuditReportEvents, new ViewInfo
            {
                Text = Properties.Resources.ReportView_AuditEvents_Text,
                Image = ImageHelper.GetImage16(ImageType.Events),
                Activator = () => new ViewWrapper
                {
                    View = new AuditReportEventsView { ViewModel = new AuditReportEventsViewModel() },
                    Caption = Properties.Resources.ReportView_AuditEvents_Text
                }
            });

            ViewModel = new ReportViewModel();
        }
    }
}
