namespace Garvanex.Shell.Views.TableViews.Configuration.Channels
{
    /// <summary>
    /// The channels table: the server's channels.
    /// </summary>
    public class ChannelsTableViewModel : ResourcesTableViewModel<CentralServer.DeviceChannel>
    {
    }
}
