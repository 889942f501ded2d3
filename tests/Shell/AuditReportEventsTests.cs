/*
 * Stores a report's chosen audit events through the report editor and checks that they come back.
 * The Open helper builds an editor's pages and loads a report by id. The test ticks two events,
 * closes with acceptance and reads the stored report. It then opens a fresh editor and shows its
 * audit events page in a form to read which boxes are checked.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using CentralServer.Audit;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Report;
using Garvanex.Shell.Views.DetailViews.Report.AuditReport;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The report editor's audit events page. The reports table needs a feature the stand-in's
    /// licence lacks, so the editor is opened directly, as the table's edit action opens it.
    /// </summary>
    public class AuditReportEventsTests : StandInSessionTest
    {

        /// <summary>
        /// Builds the view's pages first, then opens the report with that id on the view's own view
        /// model and returns it, so callers can reach the pages' view models.
        /// </summary>
        private static ReportViewModel Open(ReportView view, int id)
        {
            view.CreatePages();
            var editor = (ReportViewModel)view.ViewModel;
            editor.Open(id);
            return editor;
        }

        [Fact]
        public void AReportsAuditEventsAreStoredAndShownCheckedWhenItIsReopened()
        {
            var report = Add(new Report { Title = "Logins" });
            var editor = Open(new ReportView(), report.Id);
            // The event choices live on the filter view model of the audit events page, reached
            // through the editor by page type.
            var events = editor.GetViewModel<AuditReportEventsViewModel>(PageViewType.AuditReportEvents).EventFilterViewModel;
            events.SetSelected(EventType.ClientLogin, true);
            events.SetSelected(EventType.ClientLogout, true);
            // Close(true) accepts the editor, and only then is the selection expected in the
            // stored report.
            editor.Close(true);

            // The stored list comes back with logout first, and the test holds that order.
            Assert.Equal(new[] { EventType.ClientLogout, EventType.ClientLogin }, Session.DataManager.LoadObjectEx<Report>(report.Id).AuditEvents.ToArray());

            // A second, new view reopens the same report, so the checked items come from what was
            // stored and not from the first editor's state.
            var view = new ReportView();
            Open(view, report.Id);
            using (var form = new Form())
            {
                var page = (Control)view.ViewInfos[PageViewType.AuditReportEvents].View;
                page.Dock = DockStyle.Fill;
                form.Controls.Add(page);
                form.Show();
                // One pass of the message loop lets the shown page fill its list before it is
                // read.
                Application.DoEvents();
                var list = (CheckedListBox)page.Controls.Find("_events", true).Single();
                Assert.Equal(new[] { EventType.ClientLogout, EventType.ClientLogin }, list.CheckedItems.Cast<EventType>().ToArray());
            }
        }
    }
}
