namespace Garvanex.Shell.Views.TableViews.Configuration.DataChannels
{
    /// <summary>
    /// Renders the data channels table view.
    /// </summary>
    public class DataChannelsTableView : ResourcesTableView<DataChannelsTableViewModel>
    {
    }
}
