/*
 * Edits the devices chosen in the parent's devices grid as one set. Each parameter is a Property
 * wrapper that reads from the chosen rows and writes back to them. Load re-reads all wrappers
 * whenever the grid's selection or current row changes, which discards unapplied edits. Apply
 * saves every wrapper to the chosen rows, refreshes the grid and loads again. Every change raises
 * notifications for all shown properties, followed by Update.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.CopyDevices;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.DeviceParameters
{
    /// <summary>
    /// The parameters of the devices chosen in the devices grid: a value they share is shown, one
    /// they don't is empty; Apply writes the values the user changed to every chosen device, Cancel
    /// reads them again. The name, model, address and server are edited one device at a time.
    /// </summary>
    public class DeviceParametersViewModel : MultipleDevicesPageViewModel
    {
        private readonly MultipleDeviceViewModel _parent;
        /// <summary>
        /// Each wrapper pairs a getter and a setter on a grid row, so the same Load and Save code
        /// serves every parameter.
        /// </summary>
        private readonly Property<DevicesGridItem, string> _deviceName = new Property<DevicesGridItem, string>(x => x.DeviceName, (x, v) => x.DeviceName = v);
        private readonly Property<DevicesGridItem, int> _model = new Property<DevicesGridItem, int>(x => x.Device.ModelId, (x, v) => x.Device.ModelId = v);
        private readonly Property<DevicesGridItem, int> _server = new Property<DevicesGridItem, int>(x => x.Device.ParentId, (x, v) => x.Device.ParentId = v);
        private readonly Property<DevicesGridItem, string> _host = new Property<DevicesGridItem, string>(x => x.Host, (x, v) => x.Host = v);
        /// <summary>
        /// The port is edited as text and converted back with int.Parse when it is saved.
        /// </summary>
        private readonly Property<DevicesGridItem, string> _port = new Property<DevicesGridItem, string>(x => x.Port.ToString(), (x, v) => x.Port = int.Parse(v));
        private readonly Property<DevicesGridItem, string> _username = new Property<DevicesGridItem, string>(x => x.Username, (x, v) => x.Username = v);
        private readonly Property<DevicesGridItem, string> _password = new Property<DevicesGridItem, string>(x => x.Device.Password, (x, v) => x.Device.Password = v);

        public DeviceParametersViewModel(MultipleDeviceViewModel parent)
        {
            _parent = parent;
            // Cancel is bound to Load, so cancelling simply re-reads the rows.
            this.SetCommand(x => x.ApplyCommand, new HardCommand(ExecuteApplyCommand));
            this.SetCommand(x => x.CancelCommand, new HardCommand(Load));
            this.SetCommand(x => x.ChangeModelCommand, new HardCommand(ExecuteChangeModelCommand));
            this.SetCommand(x => x.ChangeServerCommand, new HardCommand(ExecuteChangeServerCommand));
            var grid = parent.DevicesGridViewModel;
            if (grid != null)
            {
                // Changing the selection or the current row reloads the page and drops any
                // unapplied edits.
                grid.SelectedItemsChanged += (s, e) => Load();
                grid.CurrentChanged += (s, e) => Load();
            }

            Load();
        }

        public override MultipleDeviceGridViewType MultipleDeviceGridViewType => MultipleDeviceGridViewType.Device;

        public ICommand ApplyCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand ChangeModelCommand { get; private set; }

        public ICommand ChangeServerCommand { get; private set; }

        /// <summary>
        /// The chosen rows: the selected ones, else the current one.
        /// </summary>
        public IList<DevicesGridItem> Items { get; private set; } = new List<DevicesGridItem>();

        /// <summary>
        /// True when more than one row is chosen.
        /// </summary>
        public bool IsMultiple => Items.Count > 1;

        public IProperty DeviceNameProperty => _deviceName;

        public IProperty ModelProperty => _model;

        public IProperty ServerProperty => _server;

        public IProperty HostProperty => _host;

        public IProperty PortProperty => _port;

        public IProperty UsernameProperty => _username;

        public IProperty PasswordProperty => _password;

        public string DeviceName
        {
            get => _deviceName.Value;
            set => Set(_deviceName, value);
        }

        /// <summary>
        /// The title is looked up in the cached device models only while _model.IsValue holds;
        /// otherwise it is null.
        /// </summary>
        public string ModelName => _model.IsValue ? Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>().GetValueOrDefault(_model.Value)?.Title : null;

        public Image ModelImage => _model.IsValue ? ImageHelper.GetImage16(ImageType.Device) : null;

        /// <summary>
        /// Same pattern as the model: the server's cached title appears only while _server.IsValue
        /// holds.
        /// </summary>
        public string ServerName => _server.IsValue ? Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Server>(_server.Value)?.Title : null;

        public Image ServerImage => _server.IsValue ? ImageHelper.GetImage16(ImageType.Server) : null;

        public string Host
        {
            get => _host.Value;
            set => Set(_host, value);
        }

        public string Port
        {
            get => _port.Value;
            set => Set(_port, value);
        }

        public string Username
        {
            get => _username.Value;
            set => Set(_username, value);
        }

        public string Password
        {
            get => _password.Value;
            set => Set(_password, value);
        }

        /// <summary>
        /// Reads the chosen rows' values; nothing counts as changed.
        /// </summary>
        public void Load()
        {
            var grid = _parent.DevicesGridViewModel;
            var items = grid?.GetSelectedItems() ?? new List<DevicesGridItem>();
            // For example, three selected rows give those three; no selection with a current row
            // gives just that row; no selection and no current row give an empty list.
            Items = items.Count > 0 || grid?.Current == null ? items : new List<DevicesGridItem> { grid.Current };
            foreach (var property in new[] { _deviceName, _host, _port, _username, _password })
            {
                property.Load(Items);
            }

            // The model and server wrappers are int-typed, so they cannot share the string array
            // and are loaded separately.
            _model.Load(Items);
            _server.Load(Items);
            NotifyAll();
        }

        private void ExecuteApplyCommand()
        {
            foreach (var property in new[] { _deviceName, _host, _port, _username, _password })
            {
                property.Save(Items);
            }

            _model.Save(Items);
            _server.Save(Items);
            // Resetting bindings makes the grid redraw the rows just written, and the reload then
            // shows the saved values.
            _parent.DevicesGridViewModel?.Items.ResetBindings();
            Load();
        }

        private void ExecuteChangeModelCommand()
        {
            // The picker opens at the current model; the value changes only if the user confirms.
            var model = new DeviceModelWrapper(_model.Value);
            if (Utils.SelectDeviceModel(x => true, ref model, false))
            {
                _model.Value = model.Id;
                NotifyAll();
            }
        }

        private void ExecuteChangeServerCommand()
        {
            // The server picker also offers Id 0; the value changes only on confirmation.
            IResource server = new Resource { Id = _server.Value };
            if (Utils.SelectServerForDevice(ref server, showSqlIds: false, showZeroId: true))
            {
                _server.Value = server.Id;
                NotifyAll();
            }
        }

        private void Set(Property<DevicesGridItem, string> property, string value)
        {
            property.Value = value;
            NotifyAll();
        }

        /// <summary>
        /// Raises a change for every shown property, not just the one edited, because one change
        /// can alter several of them, such as a name together with its image.
        /// </summary>
        private void NotifyAll()
        {
            foreach (var name in new[] { nameof(Items), nameof(IsMultiple), nameof(DeviceName), nameof(ModelName), nameof(ModelImage), nameof(ServerName), nameof(ServerImage), nameof(Host), nameof(Port), nameof(Username), nameof(Password) })
            {
                OnPropertyChanged(name);
            }

            Update();
        }
    }
}
