namespace Garvanex.Shell.Views.TableViews.Configuration.Channels
{
    /// <summary>
    /// Renders the channels table view.
    /// </summary>
    public class ChannelsTableView : ResourcesTableView<ChannelsTableViewModel>
    {
    }
}
