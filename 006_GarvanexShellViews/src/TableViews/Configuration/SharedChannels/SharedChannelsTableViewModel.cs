namespace Garvanex.Shell.Views.TableViews.Configuration.SharedChannels
{
    /// <summary>
    /// The shared channels table: the channels shared with other installations.
    /// </summary>
    public class SharedChannelsTableViewModel : ResourcesTableViewModel<CentralServer.SharedChannel>
    {
    }
}
