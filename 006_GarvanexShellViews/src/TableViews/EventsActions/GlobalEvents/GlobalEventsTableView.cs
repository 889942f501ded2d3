namespace Garvanex.Shell.Views.TableViews.EventsActions.GlobalEvents
{
    /// <summary>
    /// Renders the global events table view.
    /// </summary>
    public class GlobalEventsTableView : ResourcesTableView<GlobalEventsTableViewModel>
    {
    }
}
