using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Reporting;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;

namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
    /// <summary>
    /// A dialog that makes several devices at once: the devices and channels it shows, the new
    /// ones among them (LocalSet) beside the stored configuration (PersistedSet), and OK, which
    /// stores the new devices with their channels in one update when every row is valid.
    /// </summary>
    public class MultipleDeviceViewModel : DialogViewModel
    {
        public MultipleDeviceViewModel()
        {
            PersistedSet = Globals.CurrentSession.DataReader.CopyCache(new[] { CSObjectTypes.Device, CSObjectTypes.DeviceChannel });
            LocalSet = new EntitySet(DatabaseType.Configuration);
            this.SetCommand(x => x.OkCommand, new HardCommand(ExecuteOkCommand));
            this.SetCommand(x => x.CancelCommand, new HardCommand(() => Close(false)));
        }

        public BindingList<Device> Devices { get; } = new BindingList<Device>();

        public BindingList<DeviceChannel> Channels { get; } = new BindingList<DeviceChannel>();

        public ResourceUniqueStringsManager ResourceUniqueStringsManager { get; } = new ResourceUniqueStringsManager();

        /// <summary>
        /// The stored devices and channels.
        /// </summary>
        public EntitySet PersistedSet { get; }

        /// <summary>
        /// The devices and channels the dialog made.
        /// </summary>
        public EntitySet LocalSet { get; }

        public DevicesGridViewModel DevicesGridViewModel { get; set; }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public void AddDevice(Device device)
        {
            LocalSet.SetItem(device);
            Devices.Add(device);
        }

        public void AddChannel(DeviceChannel channel)
        {
            LocalSet.SetItem(channel);
            Channels.Add(channel);
        }

        /// <summary>
        /// Takes the devices and their channels out of the dialog.
        /// </summary>
        public void RemoveDevices(IEnumerable<Device> devices)
        {
            foreach (var device in devices)
            {
                foreach (var channel in Channels.Where(x => x.ParentId == device.Id).ToList())
                {
                    LocalSet.RemoveItem(channel);
                    Channels.Remove(channel);
                }

                LocalSet.RemoveItem(device);
                Devices.Remove(device);
            }
        }

        /// <summary>
        /// Stores the new devices and their channels; a grid with errors keeps the dialog open.
        /// </summary>
        private void ExecuteOkCommand()
        {
            if (DevicesGridViewModel != null && !DevicesGridViewModel.Validate())
            {
                return;
            }

            var request = new UpdateRequest();
            foreach (var item in LocalSet.Items.OfType<Device>().Cast<CSObject>().Concat(LocalSet.Items.OfType<DeviceChannel>()))
            {
                request.UpdateRequestObjects.Add(item.ToUpdateRequestObject());
            }

            if (request.UpdateRequestObjects.Count > 0)
            {
                Globals.CurrentSession.DataManager.Update(request);
            }

            Close(true);
        }
    }
}
