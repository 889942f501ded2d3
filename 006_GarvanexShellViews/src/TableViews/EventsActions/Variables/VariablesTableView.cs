namespace Garvanex.Shell.Views.TableViews.EventsActions.Variables
{
    /// <summary>
    /// Renders the variables table view.
    /// </summary>
    public class VariablesTableView : ResourcesTableView<VariablesTableViewModel>
    {
    }
}
