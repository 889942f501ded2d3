/*
 * Binds a Modbus client's settings to an editable details page and writes them back on save. The
 * constructor sets up the validation rules and a command that picks the connecting Server. Load
 * copies a ModbusClient into change-tracked properties and marks them unchanged, and Save copies
 * them back onto the same object. ModbusClientView builds the editor from one details page over
 * this view model, with a ResourcePagesViewModel for ModbusClient.
 */
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.ModbusClient
{
    /// <summary>
    /// The details page of a Modbus client: its title, whether it is on, the server that connects
    /// and the Modbus device's host, port and unit id.
    /// </summary>
    public class ModbusClientDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;
        private bool _isEnabled;
        private int _serverId;
        private string _host;
        private int _port;
        private int _deviceId;

        public ModbusClientDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            // ServerId 0 means no server has been chosen, so any nonzero id passes this rule.
            AddValidationRule(() => ServerId, () => this, x => x.ServerId != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => Host, () => this, x => ValidationHelpers.IsValidHostName(x.Host),
                x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => Port, () => this, x => x.Port.IsValidPort(),
                x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat), ValidationSeverity.Error);
            // A Modbus unit id is one byte.
            AddValidationRule(() => DeviceId, () => this, x => x.DeviceId.IsInRange(0, 255),
                x => Resources.GenericValidation_FieldOutOfRange_ErrorFormat, ValidationSeverity.Error);

            // The picker reads the current ServerId through the getter lambda. Its callback stores
            // the chosen id and calls UpdateState, so the page reflects the new server at once.
            var selectServer = Common.Utils.CreateSelectResourceCommand<CentralServer.Server>(() => ServerId, x =>
            {
                ServerId = x;
                UpdateState();
            }, false);
            SelectServerCommand = selectServer;
            // The command is exposed through SelectServerCommand and also registered with the view
            // model.
            RegisterCommand(selectServer);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetField2(ref _isEnabled, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int ServerId
        {
            get { return _serverId; }
            set { SetField2(ref _serverId, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Host
        {
            get { return _host; }
            set { SetField2(ref _host, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int Port
        {
            get { return _port; }
            set { SetField2(ref _port, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int DeviceId
        {
            get { return _deviceId; }
            set { SetField2(ref _deviceId, value); }
        }

        public ICommand SelectServerCommand { get; }

        /// <summary>
        /// The cast requires a ModbusClient; any other resource type throws before a property is
        /// set.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            var client = (CentralServer.ModbusClient)resource;
            Title = client.Title;
            // A new client starts on; its other fields start empty.
            IsEnabled = client.IsNew() || client.IsEnabled;
            // A new client's ServerId is 0, so the ServerId rule flags it until a server is
            // picked.
            ServerId = client.ServerId;
            Host = client.Host;
            Port = client.Port;
            DeviceId = client.DeviceId;
            // Resetting after all assignments makes the loaded values the baseline, so only later
            // edits count as changes.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Writes every property back, including IsEnabled, so a new client saved without edits is
        /// stored as enabled. No credentials are involved and the request argument is not read.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var client = (CentralServer.ModbusClient)resource;
            client.Title = Title;
            client.IsEnabled = IsEnabled;
            client.ServerId = ServerId;
            client.Host = Host;
            client.Port = Port;
            client.DeviceId = DeviceId;
        }
    }

    /// <summary>
    /// The editor of a Modbus client.
    /// </summary>
    public class ModbusClientView : CsObjectView
    {
        public ModbusClientView()
        {
            AddDetailsPage(ImageType.ModbusClient, () => new ModbusClientDetailView { ViewModel = new ModbusClientDetailViewModel(), Margin = new Padding(0) });
            ViewModel = new ResourcePagesViewModel<CentralServer.ModbusClient>();
        }
    }
}
