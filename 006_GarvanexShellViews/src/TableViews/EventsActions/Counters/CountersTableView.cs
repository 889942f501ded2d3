namespace Garvanex.Shell.Views.TableViews.EventsActions.Counters
{
    /// <summary>
    /// Renders the counters table view.
    /// </summary>
    public class CountersTableView : ResourcesTableView<CountersTableViewModel>
    {
    }
}
