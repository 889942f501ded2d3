/*
 * Collects the choices for a new replication: folder, replication model, server, recording
 * configuration, mainstream storage and day offset. Each choice is a resource id, where 0 means
 * nothing is chosen, and a select command sets it from a picker only when the picker is confirmed.
 * Validation rules require one of the two replication models, a server, and an offset of at least
 * zero. OK closes with true only once they pass, Cancel closes with false, and changing the server
 * clears the storage because storages belong to a server.
 */
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// The dialog that sets up the replication of channels: the replication model, the server
    /// that records the replica and its storage, the recording configuration (for the
    /// replication model only) and the day offset. OK closes it only when the choices are valid.
    /// </summary>
    public class CreateReplicationViewModel : DialogViewModel
    {
        private int _folderId;
        /// <summary>
        /// Starts on the replication model, so that rule passes until the user picks another model.
        /// </summary>
        private int _modelId = BuiltInDeviceModels.Replication;
        private int _serverId;
        private int _recordingConfigurationId;
        private int _mainstreamStorageId;
        private int _replicationOffsetDays;

        public CreateReplicationViewModel()
        {
            Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Replication_configuraton;
            // The folder, recording configuration and storage have no rule, so 0 for them passes
            // validation.
            AddValidationRule(() => ModelId, () => this,
                x => x.ModelId == BuiltInDeviceModels.Replication || x.ModelId == BuiltInDeviceModels.FileBasedReplication,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
            AddValidationRule(() => ServerId, () => this, x => x.ServerId != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
            AddValidationRule(() => ReplicationOffsetDays, () => this, x => x.ReplicationOffsetDays >= 0,
                x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0));

            this.SetCommand(x => x.OkCommand, new HardCommand(ExecuteOkCommand));
            this.SetCommand(x => x.CancelCommand, new HardCommand(() => Close(false)));
            // Unlike the other selects, the folder picker reads and writes FolderId through the
            // two delegates.
            this.SetCommand(x => x.SelectFolderIdCommand, Utils.CreateSelectResourceCommand<Folder>(() => FolderId, x => FolderId = x, false));
            this.SetCommand(x => x.SelectModelIdCommand, new HardCommand(ExecuteSelectModelIdCommand));
            this.SetCommand(x => x.SelectServerCommand, new HardCommand(ExecuteSelectServerCommand));
            this.SetCommand(x => x.SelectRecordingConfigurationCommand, new HardCommand(ExecuteSelectRecordingConfigurationCommand));
            this.SetCommand(x => x.SelectStorageCommand, new HardCommand(ExecuteSelectStorageCommand));
        }

        public override Bitmap IconBitmap
        {
            get { return Images.icon_16_channels; }
        }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand SelectFolderIdCommand { get; private set; }

        public ICommand SelectModelIdCommand { get; private set; }

        public ICommand SelectServerCommand { get; private set; }

        public ICommand SelectRecordingConfigurationCommand { get; private set; }

        public ICommand SelectStorageCommand { get; private set; }

        /// <summary>The folder the replicas go to.</summary>
        [NotifyPropertyChanged(false)]
        public int FolderId
        {
            get => _folderId;
            set => SetField2(ref _folderId, value);
        }

        /// <summary>The replication model: replication, or file-based replication.</summary>
        [NotifyPropertyChanged(false)]
        public int ModelId
        {
            get => _modelId;
            set => SetField2(ref _modelId, value);
        }

        [NotifyPropertyChanged(false)]
        public int ServerId
        {
            get => _serverId;
            set
            {
                // Another server has other storages.
                if (SetField2(ref _serverId, value))
                {
                    MainstreamStorageId = 0;
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public int RecordingConfigurationId
        {
            get => _recordingConfigurationId;
            set => SetField2(ref _recordingConfigurationId, value);
        }

        [NotifyPropertyChanged(false)]
        public int MainstreamStorageId
        {
            get => _mainstreamStorageId;
            set => SetField2(ref _mainstreamStorageId, value);
        }

        [NotifyPropertyChanged(false)]
        public int ReplicationOffsetDays
        {
            get => _replicationOffsetDays;
            set => SetField2(ref _replicationOffsetDays, value);
        }

        private void ExecuteOkCommand()
        {
            // When validation fails the dialog stays open.
            if (Validate())
            {
                Close(true);
            }
        }

        private void ExecuteSelectModelIdCommand()
        {
            var id = ModelId;
            // Only the two built-in replication models are offered from the cached device models.
            var models = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>().Values
                .Where(x => x.Id == BuiltInDeviceModels.Replication || x.Id == BuiltInDeviceModels.FileBasedReplication)
                .Cast<IResource>();
            // The current ModelId goes in as the initial choice; ModelId changes only when the
            // picker confirms.
            if (Utils.SelectResource(ref id, models, false))
            {
                ModelId = id;
            }
        }

        private void ExecuteSelectServerCommand()
        {
            // The current server is passed as a resource carrying only its id, or null when none
            // is chosen.
            IResource server = ServerId != 0 ? new Resource { Id = ServerId } : null;
            if (Utils.SelectServerForDevice(ref server, false, false))
            {
                // A confirmed empty choice resets ServerId to 0, which fails the server rule.
                ServerId = server?.Id ?? 0;
            }
        }

        private void ExecuteSelectRecordingConfigurationCommand()
        {
            // Built like the server selection: a resource holding only the current id, or null
            // when none is set.
            IResource configuration = RecordingConfigurationId != 0 ? new Resource { Id = RecordingConfigurationId } : null;
            if (Utils.SelectRecordingConfig(ref configuration))
            {
                RecordingConfigurationId = configuration?.Id ?? 0;
            }
        }

        private void ExecuteSelectStorageCommand()
        {
            var id = MainstreamStorageId;
            // The server is taken from the session cache by ServerId, so the storage picker works
            // within the chosen server.
            var server = Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Server>(ServerId);
            if (Utils.SelectServerStorageId(ref id, new ResourceContext { Server = server }))
            {
                MainstreamStorageId = id;
            }
        }
    }
}
