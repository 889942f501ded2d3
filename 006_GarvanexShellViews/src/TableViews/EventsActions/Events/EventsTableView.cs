namespace Garvanex.Shell.Views.TableViews.EventsActions.Events
{
    /// <summary>
    /// Renders the events table view.
    /// </summary>
    public class EventsTableView : ResourcesTableView<EventsTableViewModel>
    {
    }
}
