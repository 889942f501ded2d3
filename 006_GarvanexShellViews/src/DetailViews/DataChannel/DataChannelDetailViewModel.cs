/*
 * Edits one data channel record. Load copies the channel's title, data source, data id, GUID,
 * recording configuration and main storage into tracked properties, and Save writes back all of
 * them except the GUID, which is only shown here. The three select commands open pickers and store
 * the chosen ids. The resource context holds the server of the current data source: Load sets it
 * from the channel's ServerId, and picking a data source on another server replaces it. The
 * storage picker is scoped by that context.
 */
using CentralServer;
using static CentralServer.GsmModem;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using System;
using System.Linq.Expressions;
using ICommand = Garvanex.Infrastructure.Bindings.Commands.ICommand;

namespace Garvanex.Shell.Views.DetailViews.DataChannel
{
    public class DataChannelDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /* Fields */

        private readonly ResourceContext _resourceContext;
        private string _dataId;
        private int _dataSourceId;
        /// <summary>
        /// Only Load reads this, to compute IsNew; Save works on the resource passed to it.
        /// </summary>
        private ICSObject _resource;
        private string _title;

        /* Properties */

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int MainstreamStorageId { get; private set; }
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int MainstreamRecordingConfigId { get; private set; }

        public ICommand SelectDataSourceCommand { get; }

        public ICommand SelectRecordingConfigCommand { get; }

        public ICommand SelectStorageCommand { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsNew { get; private set; }

        /* Behaviors */

        #region Lifecycle

        public DataChannelDetailViewModel()
        {
            _resourceContext = new ResourceContext();
            RegisterCommand(SelectDataSourceCommand = new HardCommand(ExecuteSelectDataSourceCommand, CanExecuteSelectDataSourceCommand));
            RegisterCommand(SelectRecordingConfigCommand = new HardCommand(ExecuteSelectRecordingConfigCommand, CanExecuteSelectRecordingConfigCommand));
            RegisterCommand(SelectStorageCommand = new HardCommand(ExecuteSelectStorageCommand, CanExecuteSelectStorageCommand));
            // Title is the only validated field: a null, empty or whitespace-only title fails,
            // with a message taken from a resource string.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => String.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }

        #endregion

        /* Properties */

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string DataId
        {
            get => _dataId;
            set => SetField2(ref _dataId, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int DataSourceId
        {
            get => _dataSourceId;
            set => SetField2(ref _dataSourceId, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string SourceGuid { get; private set; }

        /* Callbacks */

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            // Throws InvalidCastException if the resource is not a CentralServer.DataChannel, and
            // Save casts the same way.
            var dataChannel = (global::CentralServer.DataChannel)_resource;

            Title = dataChannel.Title;
            DataSourceId = dataChannel.ParentId;
            DataId = dataChannel.DataId;
            // "D" gives 32 hex digits grouped 8-4-4-4-12 with hyphens, and upper-casing turns the
            // letters a–f into capitals.
            SourceGuid = dataChannel.SourceGuid.ToString("D").ToUpperInvariant();

            MainstreamRecordingConfigId = dataChannel.RecordingGroupId;
            MainstreamStorageId = dataChannel.MainStorageId;

            // Only the Id is filled, and this context is what ExecuteSelectStorageCommand hands to
            // the storage picker.
            _resourceContext.Server = new CentralServer.Server { Id = dataChannel.ServerId };
            IsNew = _resource.IsNew();
            // Runs after every assignment above, so it applies to the fully loaded values.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var dataChannel = (global::CentralServer.DataChannel)resource;
            dataChannel.Title = Title;
            dataChannel.ParentId = DataSourceId;
            dataChannel.DataId = DataId;
            dataChannel.RecordingGroupId = MainstreamRecordingConfigId;
            dataChannel.MainStorageId = MainstreamStorageId;
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Title
        {
            get => _title;
            set => SetField2(ref _title, value);
        }

        /* Behaviors */

        #region Callbacks

        public bool CanExecuteSelectDataSourceCommand()
        {
            return true;
        }
        private bool CanExecuteSelectRecordingConfigCommand()
        {
            return true;
        }
        private bool CanExecuteSelectStorageCommand()
        {
            return true;
        }

        private void ExecuteSelectDataSourceCommand()
        {
            // The picker starts from a fresh resource carrying only the current Id, and on success
            // the chosen resource comes back through ref.
            IResource resource = new CentralServer.DataSource { Id = _dataSourceId };
            if (Utils.SelectDataSource(ref resource, true)) {
                DataSourceId = resource.Id;

                // The cache is refreshed before it is read, so the data source just picked is
                // found with its current ServerId.
                Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.DataSource }, DatabaseType.Configuration);
                var dataSource = Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.DataSource>(resource.Id, DatabaseType.Configuration);
                // A storage id from the old server does not fit a new one, so it is cleared.
                // Example: context server 3 and a new source on server 5 give context server 5 and
                // MainstreamStorageId 0. A source missing from the cache yields server 0 and also
                // clears storage.
                if (_resourceContext.Server?.Id != dataSource?.ServerId) {
                    var serverId = dataSource?.ServerId ?? 0;
                    _resourceContext.Server = new CentralServer.Server { Id = serverId };
                    MainstreamStorageId = 0;
                }

                // Runs only after a successful pick, while the other two commands call Update even
                // when their picker is cancelled.
                Update();
            }
        }

        private void ExecuteSelectRecordingConfigCommand()
        {
            IResource resource = new Resource { Id = MainstreamRecordingConfigId };
            if (Utils.SelectRecordingConfig(ref resource)) {
                MainstreamRecordingConfigId = resource.Id;
            }

            Update();
        }

        private void ExecuteSelectStorageCommand()
        {
            var storageId = MainstreamStorageId;
            // The property changes only when the picker returns true.
            if (Utils.SelectServerStorageId(ref storageId, _resourceContext)) {
                MainstreamStorageId = storageId;
            }
            Update();
        }

        #endregion
    }
}
