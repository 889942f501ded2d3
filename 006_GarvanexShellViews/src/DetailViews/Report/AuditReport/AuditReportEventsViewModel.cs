/*
 * Hands the whole page to an AuditEventsFilterViewModel: it is registered as a sub-model, and its
 * IsChanged is the page's change state. Load passes the report's audit events to the filter, and
 * Save writes the filter's selected events back as a new list.
 */
using System.Linq;
using CentralServer;
using Garvanex.Shell.Views.DetailViews.Shared.Audit;

namespace Garvanex.Shell.Views.DetailViews.Report.AuditReport
{
    /// <summary>
    /// The audit events page of a report: the events whose records the report covers.
    /// </summary>
    public class AuditReportEventsViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public AuditReportEventsViewModel()
        {
            RegisterSubModel(() => EventFilterViewModel);
            RegisterGetIsChangedDelegate(() => EventFilterViewModel.IsChanged);
        }

        public AuditEventsFilterViewModel EventFilterViewModel { get; } = new AuditEventsFilterViewModel();

        public void Load(ICSObject resource, ObjectResult response)
        {
            // The resource must be a Report; any other type makes the cast throw.
            EventFilterViewModel.Load(((CentralServer.Report)resource).AuditEvents);
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            ((CentralServer.Report)resource).AuditEvents = EventFilterViewModel.SelectedEvents.ToList();
        }
    }
}
