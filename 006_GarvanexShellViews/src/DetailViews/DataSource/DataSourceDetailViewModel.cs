using CentralServer;
using CentralServer.Data;
using Garvanex.Controls.Editors.CustomLookupEdit;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    /// <summary>
    /// The details of a data source: its title, the server that reads it, its kind with the kind's
    /// own settings (<see cref="ConfigModel"/>) and the profile that reads its text.
    /// </summary>
    public class DataSourceDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private readonly ComPortConfigViewModel _comPortConfigViewModel = new ComPortConfigViewModel();
        private string _title;
        private int _serverId;
        private int _dataSourceProfileId;
        private DataSourceTypes _dataSourceType;
        private object _configModel;

        public DataSourceDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            AddValidationRule(() => DataSourceType, () => this, x => x.DataSourceType != DataSourceTypes.Unknown,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat), ValidationSeverity.Error);
            // An id of 0 means no server has been chosen yet.
            AddValidationRule(() => ServerId, () => this, x => x.ServerId != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat), ValidationSeverity.Error);
            this.SetCommand(x => x.SelectServerIdCommand, new HardCommand(ExecuteSelectServerIdCommand));
            this.SetCommand(x => x.SelectDataSourceProfileIdCommand,
                Utils.CreateSelectResourceCommand<global::CentralServer.DataSourceProfile>(() => DataSourceProfileId, x => DataSourceProfileId = x, true));
        }

        public ICommand SelectServerIdCommand { get; private set; }

        public ICommand SelectDataSourceProfileIdCommand { get; private set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        /// <summary>
        /// The server that reads the source; 0 while none is chosen.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public int ServerId
        {
            get { return _serverId; }
            private set
            {
                _comPortConfigViewModel.ServerId = value;
                SetField2(ref _serverId, value);
            }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int DataSourceProfileId
        {
            get { return _dataSourceProfileId; }
            set { SetField2(ref _dataSourceProfileId, value); }
        }

        /// <summary>
        /// The kind of the source; choosing it shows the kind's settings in <see cref="ConfigModel"/>.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public DataSourceTypes DataSourceType
        {
            get { return _dataSourceType; }
            set
            {
                if (!SetProperty(ref _dataSourceType, value))
                {
                    return;
                }

                // The settings view model of each kind is kept, so switching back keeps its edits.
                ConfigModel = value == DataSourceTypes.ComPort ? _comPortConfigViewModel : null;
                OnPropertyChanged(nameof(HasProfile));
                UpdateState();
            }
        }

        /// <summary>
        /// The settings of the source's kind (the serial port of a serial source); null for a
        /// source whose kind is not chosen.
        /// </summary>
        [TrackChanges(TrackChangesDetectionOptions.Deep)]
        public object ConfigModel
        {
            get { return _configModel; }
            private set { SetSubmodel(ref _configModel, value); }
        }

        /// <summary>
        /// Whether a profile applies: once the source's kind is chosen.
        /// </summary>
        public bool HasProfile
        {
            get { return DataSourceType != DataSourceTypes.Unknown; }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var dataSource = (global::CentralServer.DataSource)resource;
            Title = dataSource.Title;
            ServerId = dataSource.ServerId;
            DataSourceProfileId = dataSource.DataSourceProfileId;
            _comPortConfigViewModel.SetConfig(dataSource.ComPortConfig ?? new DataSourceComPortConfig());
            // A source with port settings is a serial source; one without has no known kind yet.
            DataSourceType = dataSource.ComPortConfig != null ? DataSourceTypes.ComPort : DataSourceTypes.Unknown;
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var dataSource = (global::CentralServer.DataSource)resource;
            dataSource.Title = Title;
            dataSource.ServerId = ServerId;
            dataSource.DataSourceProfileId = HasProfile ? DataSourceProfileId : 0;
            dataSource.ComPortConfig = DataSourceType == DataSourceTypes.ComPort ? _comPortConfigViewModel.GetConfig() : null;
        }

        private void ExecuteSelectServerIdCommand()
        {
            // The picker starts from the current server; ServerId changes only when one is chosen.
            IResource resource = new global::CentralServer.Server { Id = ServerId };
            if (Utils.SelectServerForDevice(ref resource, false, true))
            {
                ServerId = resource.Id;
            }

            Update();
        }
    }
}
