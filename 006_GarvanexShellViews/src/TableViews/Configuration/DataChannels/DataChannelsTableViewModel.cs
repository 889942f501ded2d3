namespace Garvanex.Shell.Views.TableViews.Configuration.DataChannels
{
    /// <summary>
    /// The data channels table: the server's data channels.
    /// </summary>
    public class DataChannelsTableViewModel : ResourcesTableViewModel<CentralServer.DataChannel>
    {
    }
}
