namespace Garvanex.Shell.Views.TableViews.Configuration.Layouts
{
    /// <summary>
    /// Renders the layouts table view.
    /// </summary>
    public class LayoutsTableView : ResourcesTableView<LayoutsTableViewModel>
    {
    }
}
