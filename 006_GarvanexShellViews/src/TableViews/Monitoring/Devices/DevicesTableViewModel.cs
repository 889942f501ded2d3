namespace Garvanex.Shell.Views.TableViews.Monitoring.Devices
{
    /// <summary>
    /// The devices monitoring table: lists the server's devices, read-only.
    /// </summary>
    public class DevicesTableViewModel : ResourcesTableViewModel<CentralServer.Device>
    {
        public DevicesTableViewModel() : base(editable: false)
        {
        }
    }
}
