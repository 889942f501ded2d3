namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
    /// <summary>
    /// Renders the channels monitoring table view.
    /// </summary>
    public class ChannelsTableView : ResourcesTableView<ChannelsTableViewModel>
    {
    }
}
