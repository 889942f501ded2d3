using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Data;
using Garvanex.Infrastructure.Validation.Generic;
using Garvanex.Shell.Views.Wizards.CopyDevices;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
    /// <summary>
    /// A row of the dialog's devices grid: a device as the grid shows and edits it, checked by the
    /// grid's shared rules.
    /// </summary>
    public class DevicesGridItem : IDataErrorInfo
    {
        private readonly Validator<DevicesGridItem> _validator;
        private readonly MultipleDeviceViewModel _parent;

        public DevicesGridItem(Validator<DevicesGridItem> validator, Device device, MultipleDeviceViewModel parent)
        {
            _validator = validator;
            _parent = parent;
            Device = device;
            // A model the catalog does not know is the device's id with the capabilities it has.
            DeviceModel = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>().GetValueOrDefault(device.ModelId)
                ?? new DeviceModelWrapper(device.ModelId) { Capabilities = device.ConfigFlags };
        }

        public Device Device { get; }

        public DeviceModelWrapper DeviceModel { get; }

        public ImageType ImageType => ImageType.Device;

        public string DeviceName
        {
            get => Device.Title;
            set => Device.Title = value;
        }

        public string ModelDisplayTitle => DeviceModel.Title;

        public string Host
        {
            get => Device.Host;
            set => Device.Host = value;
        }

        public int Port
        {
            get => Device.Port;
            set => Device.Port = value;
        }

        public string Username
        {
            get => Device.Username;
            set => Device.Username = value;
        }

        public int ChannelCount => _parent.Channels.Count(x => x.ParentId == Device.Id);

        public int ServerId => Device.ParentId;

        /// <summary>
        /// A file-based device has no address of its own.
        /// </summary>
        public bool IsNetworkDevice => !Device.ConfigFlags.HasFlag(DeviceModelCapabilities.FileBased);

        /// <summary>
        /// A device the server already holds (the one copied), not one the dialog made.
        /// </summary>
        public bool IsAttachedDevice => !_parent.LocalSet.TryGetItem<Device>(Device.Id, out _);

        public string Error => _validator.GetError(this);

        public string this[string columnName] => _validator.GetError(this, columnName);
    }
}
