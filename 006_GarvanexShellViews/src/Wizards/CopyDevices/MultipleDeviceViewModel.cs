using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Reporting;
using Garvanex.Shell.Views.Wizards.CopyDevices.Grids;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
    /// <summary>
    /// A dialog that makes several devices at once: the devices and channels it shows, the new
    /// ones among them (LocalSet) beside the stored configuration (PersistedSet), and OK, which
    /// stores the new devices with their channels in one update when every row is valid.
    /// </summary>
    public class MultipleDeviceViewModel : DialogViewModel
    {
        private MultipleDeviceViewType _activeViewType = MultipleDeviceViewType.None;

        public MultipleDeviceViewModel()
        {
            PersistedSet = Globals.CurrentSession.DataReader.CopyCache(new[] { CSObjectTypes.Device, CSObjectTypes.DeviceChannel });
            LocalSet = new EntitySet(DatabaseType.Configuration);
            this.SetCommand(x => x.OkCommand, new HardCommand(ExecuteOkCommand));
            this.SetCommand(x => x.CancelCommand, new HardCommand(() => Close(false)));
            Devices.ListChanged += (s, e) => StateChanged?.Invoke(this, System.EventArgs.Empty);
            Channels.ListChanged += (s, e) => StateChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// The dialog shows another page; the view hands back the page's view model.
        /// </summary>
        public event System.EventHandler<ViewChangedEventArgs<MultipleDeviceViewType>> ActiveViewChanged;

        /// <summary>
        /// The dialog shows another grid beside the page; the view hands back the grid's view model.
        /// </summary>
        public event System.EventHandler<ViewChangedEventArgs<MultipleDeviceGridViewType>> ActiveGridViewChanged;

        /// <summary>
        /// The devices or channels changed, so pages may be offered or withdrawn.
        /// </summary>
        public event System.EventHandler StateChanged;

        public Dictionary<MultipleDeviceGridViewType, IValidatableGridViewModel> GridViewModelMap { get; } = new Dictionary<MultipleDeviceGridViewType, IValidatableGridViewModel>();

        public Dictionary<MultipleDeviceViewType, MultipleDevicesPageViewModel> ViewModelMap { get; } = new Dictionary<MultipleDeviceViewType, MultipleDevicesPageViewModel>();

        /// <summary>
        /// The page shown; setting it shows the page and the grid the page works on.
        /// </summary>
        public MultipleDeviceViewType ActiveViewType
        {
            get => _activeViewType;
            set
            {
                _activeViewType = value;
                ActiveViewChanged?.Invoke(this, new ViewChangedEventArgs<MultipleDeviceViewType>(value));
                if (ViewModelMap.TryGetValue(value, out var page))
                {
                    ActiveGridViewChanged?.Invoke(this, new ViewChangedEventArgs<MultipleDeviceGridViewType>(page.MultipleDeviceGridViewType));
                }

                OnPropertyChanged(nameof(ActiveViewType));
            }
        }

        public IList<DevicesGridItem> DeviceGridItems => (IList<DevicesGridItem>)DevicesGridViewModel?.Items ?? new DevicesGridItem[0];

        public IList<ChannelsGridItem> ChannelGridItems => (IList<ChannelsGridItem>)ChannelsGridViewModel?.Items ?? new ChannelsGridItem[0];

        public ChannelsGridViewModel ChannelsGridViewModel { get; set; }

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
            if (DevicesGridViewModel != null && !DevicesGridViewModel.Validate() || GridViewModelMap.Values.Any(x => !x.Validate()))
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
