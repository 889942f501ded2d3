namespace Garvanex.Shell.Views.TableViews.Configuration.Devices
{
    /// <summary>
    /// The devices table: the server's devices.
    /// </summary>
    public class DevicesTableViewModel : ResourcesTableViewModel<CentralServer.Device>
    {
    }
}
