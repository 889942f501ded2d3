namespace Garvanex.Shell.Views.TableViews.EventsActions.Actions
{
    /// <summary>
    /// Renders the actions table view.
    /// </summary>
    public class ActionsTableView : ResourcesTableView<ActionsTableViewModel>
    {
    }
}
