using System.Linq;
using Garvanex.Shell.Views.DetailViews.Shared.Audit;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    /// <summary>
    /// Events page of the audit filter: the events whose records the query asks for (none
    /// picked: every event).
    /// </summary>
    [View(typeof(FilterEventsPageView))]
    public class FilterEventsPageViewModel : PageViewModel
    {
        public FilterEventsPageViewModel()
        {
            RegisterSubModel(() => EventFilterViewModel);
            RegisterGetIsChangedDelegate(() => EventFilterViewModel.IsChanged);
        }

        public AuditEventsFilterViewModel EventFilterViewModel { get; } = new AuditEventsFilterViewModel();

        public FilterViewModel Parent { get; set; }

        public override void Load()
        {
            EventFilterViewModel.Load(Parent.AuditQuery.Filter.Events);
        }

        public override void Save()
        {
            Parent.AuditQuery.Filter.Events = EventFilterViewModel.SelectedEvents.ToList();
        }
    }
}
