namespace Garvanex.Shell.Views.TableViews.Configuration.QuickAccess
{
    /// <summary>
    /// Renders the quick access table view.
    /// </summary>
    public class QuickAccessTableView : ResourcesTableView<QuickAccessTableViewModel>
    {
    }
}
