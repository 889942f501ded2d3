namespace Garvanex.Shell.Views.TableViews.Configuration.Servers2
{
    /// <summary>
    /// Renders the second servers table view.
    /// </summary>
    public class Servers2TableView : ResourcesTableView<Servers2TableViewModel>
    {
    }
}
