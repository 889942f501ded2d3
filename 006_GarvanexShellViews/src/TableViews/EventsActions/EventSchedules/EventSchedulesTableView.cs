namespace Garvanex.Shell.Views.TableViews.EventsActions.EventSchedules
{
    /// <summary>
    /// Renders the event schedules table view.
    /// </summary>
    public class EventSchedulesTableView : ResourcesTableView<EventSchedulesTableViewModel>
    {
    }
}
