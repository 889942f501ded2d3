namespace Garvanex.Shell.Views.TableViews.Configuration.Maps
{
    /// <summary>
    /// Renders the maps table view.
    /// </summary>
    public class MapsTableView : ResourcesTableView<MapsTableViewModel>
    {
    }
}
