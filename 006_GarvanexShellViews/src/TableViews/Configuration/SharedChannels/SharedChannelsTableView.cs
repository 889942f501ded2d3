namespace Garvanex.Shell.Views.TableViews.Configuration.SharedChannels
{
    /// <summary>
    /// Renders the shared channels table view.
    /// </summary>
    public class SharedChannelsTableView : ResourcesTableView<SharedChannelsTableViewModel>
    {
    }
}
