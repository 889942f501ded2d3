using System.Linq;
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
    /// <summary>
    /// The dialog that copies a stored device: it starts with the device and its channels, and
    /// each copy the devices grid makes of it is stored on OK.
    /// </summary>
    public class CopyMultipleDeviceViewModel : MultipleDeviceViewModel
    {
        public CopyMultipleDeviceViewModel(int deviceId)
        {
            var device = PersistedSet.GetItemOrDefault<Device>(deviceId);
            Devices.Add(device);
            foreach (var channel in PersistedSet.GetReadOnlyEntityMap<DeviceChannel>().Values.Where(x => x.ParentId == deviceId).OrderBy(x => x.Index))
            {
                Channels.Add(channel);
            }
        }
    }
}
