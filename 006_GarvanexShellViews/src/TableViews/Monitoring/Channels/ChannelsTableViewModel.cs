namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
    /// <summary>
    /// The channels monitoring table: lists the server's channels, read-only.
    /// </summary>
    public class ChannelsTableViewModel : ResourcesTableViewModel<CentralServer.DeviceChannel>
    {
        public ChannelsTableViewModel() : base(editable: false)
        {
        }
    }
}
