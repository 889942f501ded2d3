/*
 * Edits one DeviceChannel's details by copying its fields into change-tracked properties, letting
 * the user change them through picker commands, and writing them back on save. Load fills the
 * properties from the channel and the response, works out a proposed title on a background task,
 * then calls ResetChanges so the loaded values become the unchanged baseline. Save copies
 * everything back only when IsChanged is true, and adds an icon add or update request when the
 * icon differs from the loaded one. PassiveMode and KeepServiceConnection both read and write the
 * one _channelFlags value. A new recording configuration goes to the parent ChannelViewModel
 * first, and the parent can cancel it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Reporting;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// Represents DeviceChannel details view-model
    /// </summary>
    public class ChannelDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// One context per view-model; Load sets its Server to the channel's server id, and all
        /// three storage pickers receive it.
        /// </summary>
        private readonly ResourceContext _resourceContext = new ResourceContext();
        /// <summary>
        /// Backing bits for PassiveMode and KeepServiceConnection; copied whole from the channel in
        /// Load and written back whole in Save, so flags with no property here keep their values.
        /// </summary>
        private DeviceChannel.ChannelFlag _channelFlags;
        private string _iconId;
        /// <summary>
        /// The channel passed to Load; ModelId and new icons read it, so it must be set before
        /// either is used.
        /// </summary>
        private ICSObject _resource;
        /// <summary>
        /// Icon as loaded from the response, or null when there was none; Save compares IconId
        /// against it to decide whether to send an icon request.
        /// </summary>
        private ResourceIcon _resourceIcon;
        private RecordingStreamTypes _subStreamStorageStreamTypes;
        private string _title;
        private int _videoLostTimeSeconds;

        public ChannelDetailViewModel()
        {
            // Rejects null, empty or whitespace-only titles.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Properties.Resources.ChannelDetailViewModel_TitleField_Error);

            // The range check is skipped for the FileBasedReplication model; for any other model a
            // value such as 3 fails. This rule reads ModelId, which casts _resource, so it needs
            // Load to have run.
            AddValidationRule(() => VideoLostTimeSeconds, () => this,
                x => ModelId == BuiltInDeviceModels.FileBasedReplication || x.VideoLostTimeSeconds.IsInRange(5, 300),
                x => Properties.Resources.ChannelDetailViewModel_VideoLostTimeRange);

            // Each command is built, exposed through its property and registered with the base
            // class in the same way; all CanExecute handlers return true.
            var selectIconCommand = new HardCommand(ExecuteSelectIconCommand, CanExecuteSelectIconCommand);
            SelectIconCommand = selectIconCommand;
            RegisterCommand(selectIconCommand);

            var selectRecordingConfigCommand = new HardCommand(ExecuteSelectRecordingConfigCommand, CanExecuteSelectRecordingConfigCommand);
            SelectRecordingConfigCommand = selectRecordingConfigCommand;
            RegisterCommand(selectRecordingConfigCommand);

            var selectSubstreamRecordingConfigCommand = new HardCommand(ExecuteSelectSubstreamRecordingConfigCommand, CanExecuteSelectSubstreamRecordingConfigCommand);
            SelectSubstreamRecordingConfigCommand = selectSubstreamRecordingConfigCommand;
            RegisterCommand(selectSubstreamRecordingConfigCommand);

            var selectStorageCommand = new HardCommand(ExecuteSelectStorageCommand, CanExecuteSelectStorageCommand);
            SelectStorageCommand = selectStorageCommand;
            RegisterCommand(selectStorageCommand);

            var selectSubstreamStorageCommand = new HardCommand(ExecuteSelectSubstreamStorageCommand, CanExecuteSelectSubstreamStorageCommand);
            SelectSubstreamStorageCommand = selectSubstreamStorageCommand;
            RegisterCommand(selectSubstreamStorageCommand);

            var selectEdgeStreamStorageCommand = new HardCommand(ExecuteSelectEdgeStreamStorageCommand, CanExecuteSelectEdgeStreamStorageCommand);
            SelectEdgeStreamStorageCommand = selectEdgeStreamStorageCommand;
            RegisterCommand(selectEdgeStreamStorageCommand);

            var selectEdgeStreamRecordingConfigCommand = new HardCommand(ExecuteSelectEdgeStreamRecordingConfigCommand, CanExecuteSelectEdgeStreamRecordingConfigCommand);
            SelectEdgeStreamRecordingConfigCommand = selectEdgeStreamRecordingConfigCommand;
            RegisterCommand(selectEdgeStreamRecordingConfigCommand);
        }

        /// <summary>
        /// Model ID
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int ModelId => ((DeviceChannel)_resource).DeviceModelId;

        /// <summary>
        /// Icon data of the channel
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string IconId
        {
            get => _iconId;
            set => SetField2(ref _iconId, value);
        }

        public ICommand SelectIconCommand { get; }

        /// <summary>
        /// Storage ID for the edge stream
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int EdgeStreamStorageId { get; private set; }

        /// <summary>
        /// Storage ID for the main stream
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int MainstreamStorageId { get; private set; }

        /// <summary>
        /// Storage ID for the substream
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int SubstreamStorageId { get; private set; }

        /// <summary>
        /// Recording configuration ID for the main stream
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int MainstreamRecordingConfigId { get; private set; }

        /// <summary>
        /// Recording configuration ID for the substream
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int SubstreamRecordingConfigId { get; private set; }

        /// <summary>
        /// Turning this on also turns KeepServiceConnection on, and turning it off turns it off, so
        /// the two flags move together when this one changes.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool PassiveMode
        {
            get => _channelFlags.HasFlag(DeviceChannel.ChannelFlag.PassiveMode);
            set
            {
                // SetFlag returning false means the bit already had this value, so nothing is
                // mirrored and Update is not called.
                if (!EnumHelpers.SetFlag(ref _channelFlags, DeviceChannel.ChannelFlag.PassiveMode, value))
                {
                    return;
                }

                // The KeepServiceConnection setter may call Update itself, so Update can run twice
                // for one change.
                KeepServiceConnection = PassiveMode;
                Update();
            }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool KeepServiceConnection
        {
            get => _channelFlags.HasFlag(DeviceChannel.ChannelFlag.KeepServiceConnection);

            set
            {
                // Update only runs when the bit actually flipped.
                if (EnumHelpers.SetFlag(ref _channelFlags, DeviceChannel.ChannelFlag.KeepServiceConnection, value))
                {
                    Update();
                }
            }
        }

        /// <summary>
        /// Yields both flags only when the device model supports photographic mode and has neither
        /// an audio nor a metadata stream; a missing model or any failed check gives Unknown.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        [UsedImplicitly]
        public DeviceChannel.ChannelFlag SupportedChannelFlags
        {
            get
            {
                // Uses the parent's DeviceModel, unlike IsEdgeRecordingSupported, which looks the
                // model up in the session cache.
                var model = ChannelViewModel?.DeviceModel;
                if (model == null)
                {
                    return DeviceChannel.ChannelFlag.Unknown;
                }

                if (!model.Capabilities.HasFlag(DeviceModelCapabilities.SupportPhotographicMode))
                {
                    return DeviceChannel.ChannelFlag.Unknown;
                }

                if (model.Capabilities.HasFlag(DeviceModelCapabilities.AudioStream))
                {
                    return DeviceChannel.ChannelFlag.Unknown;
                }

                if (model.Capabilities.HasFlag(DeviceModelCapabilities.MetadataStream))
                {
                    return DeviceChannel.ChannelFlag.Unknown;
                }

                return DeviceChannel.ChannelFlag.PassiveMode | DeviceChannel.ChannelFlag.KeepServiceConnection;
            }
        }

        /// <summary>
        /// Direct cast: a parent of another type throws, and a null parent gives null.
        /// </summary>
        public ChannelViewModel ChannelViewModel => (ChannelViewModel)ParentViewModel;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int EdgeStreamRecordingConfigId { get; private set; }

        /// <summary>
        /// True only when a non-blank proposal exists, a device is known, the title may be edited
        /// and the proposal differs from the current title; ChannelViewModel is dereferenced
        /// without a null check here.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsDeviceTitleAvailable => !string.IsNullOrWhiteSpace(ProposedTitle) &&
                                              ChannelViewModel.Device != null && IsTitleEditable &&
                                              Title != ProposedTitle;

        [NotifyPropertyChanged(false)]
        public bool IsEdgeRecordingSupported
        {
            get
            {
                var channelViewModel = (ChannelViewModel)ParentViewModel;
                if (channelViewModel?.Device == null)
                {
                    return false;
                }

                // The model comes from the session's DeviceModelWrapper cache, keyed by the
                // device's ModelId; an id missing from the cache gives false.
                var model = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>()
                    .GetValueOrDefault(channelViewModel.Device.ModelId);
                if (model == null)
                {
                    return false;
                }

                return model.Capabilities.HasFlag(DeviceModelCapabilities.EdgeRecordingSupported);
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        /// <summary>
        /// The null-conditional chain yields null when there is no parent or device, and comparing
        /// with true turns that into false.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsReplicationDevice => ChannelViewModel?.Device?.ConfigFlags
            .HasFlag(DeviceModelCapabilities.FileBased) == true;

        /// <summary>
        /// This property allows or restricts editing of the Title property.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsTitleEditable { get; private set; }

        [NotifyPropertyChanged(false)]
        public string ProposedTitle { get; private set; }

        public ICommand SelectEdgeStreamRecordingConfigCommand { get; }
        public ICommand SelectEdgeStreamStorageCommand { get; }
        public ICommand SelectRecordingConfigCommand { get; }
        public ICommand SelectStorageCommand { get; }
        public ICommand SelectSubstreamRecordingConfigCommand { get; }
        public ICommand SelectSubstreamStorageCommand { get; }

        /// <summary>
        /// Channel source guid
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string SourceGuid { get; private set; }

        /// <summary>
        /// This property is data-bound to the channel's VideoLostTimeSeconds property
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int VideoLostTimeSeconds
        {
            get => _videoLostTimeSeconds;
            set => SetField2(ref _videoLostTimeSeconds, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public RecordingStreamTypes SubStreamStorageStreamTypes
        {
            get => _subStreamStorageStreamTypes;
            set => SetField2(ref _subStreamStorageStreamTypes, value);
        }

        /// <summary>
        /// Load the data from the specified CSObject
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="response"></param>
        public async void Load(ICSObject resource, ObjectResult response)
        {
            // Assigned first because ModelId, and through it the VideoLostTimeSeconds validation
            // rule, read _resource.
            _resource = resource;

            var deviceChannel = (DeviceChannel)_resource;

            Title = deviceChannel.Title;
            MainstreamRecordingConfigId = deviceChannel.RecordingGroupId;
            SubstreamRecordingConfigId = deviceChannel.SubstreamRecordingGroupId;
            EdgeStreamRecordingConfigId = deviceChannel.EdgeStreamRecordingGroupId;
            MainstreamStorageId = deviceChannel.MainStorageId;
            SubstreamStorageId = deviceChannel.SubStreamStorageId;
            EdgeStreamStorageId = deviceChannel.EdgeStreamStorageId;
            VideoLostTimeSeconds = deviceChannel.VideoLostTime;
            // Format "D" gives the hyphenated 8-4-4-4-12 hex form, here uppercased.
            SourceGuid = deviceChannel.SourceGuid.ToString("D").ToUpperInvariant();
            SubStreamStorageStreamTypes = deviceChannel.SubStreamStorageStreamTypes;
            // The raw flags are copied directly instead of through the PassiveMode setter, so
            // loading does not mirror PassiveMode into KeepServiceConnection.
            _channelFlags = deviceChannel.ChannelFlags;

            // Takes the first ResourceIcon in the response; FillObjectRequest requests that type.
            // With no response or no icon, both _resourceIcon and IconId stay null.
            _resourceIcon = response?.GetCsObjects<ResourceIcon>()?.FirstOrDefault();
            IconId = _resourceIcon?.IconData;

            _resourceContext.Server = new CentralServer.Server { Id = deviceChannel.ServerId };

            // Titles of file-based devices are locked; with no device the title stays editable.
            IsTitleEditable = ChannelViewModel.Device == null || !ChannelViewModel.Device.ConfigFlags.HasFlag(DeviceModelCapabilities.FileBased);
            // A negative Id marks a channel that has not been saved yet.
            IsNew = deviceChannel.Id < 0;

            var viewModel = (ChannelViewModel)ParentViewModel;
            // A proposal needs both the device and its model, since model title, device title and
            // channel count all feed it.
            if (viewModel.Device != null && viewModel.DeviceModel != null)
            {
                // Load is async void, so it returns to its caller here; ProposedTitle,
                // ResetChanges and Update only happen after the background work finishes, and
                // callers cannot await that.
                ProposedTitle = await GetProposedChannelTitle(deviceChannel, viewModel.DeviceModel.Title,
                        viewModel.Device.Title, viewModel.DeviceModel.ChannelCount);
            }
            else
            {
                ProposedTitle = null;
            }

            // Makes all values set above the baseline so that loading alone does not count as a
            // change; Update then refreshes the bindings.
            ResetChanges();
            Update();
        }

        /// <summary>
        /// This method is called just before the resource is saved.
        /// The icon is added to the UpdateRequest when it has changed.
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="request"></param>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            // When nothing tracked has changed, the channel and request are left untouched, icon
            // included.
            if (!IsChanged)
            {
                return;
            }

            // Writes to the resource passed in, which may differ from the one given to Load.
            var dc = (DeviceChannel)resource;

            dc.Title = Title;
            dc.RecordingGroupId = MainstreamRecordingConfigId;
            dc.SubstreamRecordingGroupId = SubstreamRecordingConfigId;
            dc.EdgeStreamRecordingGroupId = EdgeStreamRecordingConfigId;
            dc.MainStorageId = MainstreamStorageId;
            dc.SubStreamStorageId = SubstreamStorageId;
            dc.EdgeStreamStorageId = EdgeStreamStorageId;

            dc.VideoLostTime = VideoLostTimeSeconds;
            dc.SubStreamStorageStreamTypes = SubStreamStorageStreamTypes;

            // Writes back every bit, including any the view-model never touches.
            dc.ChannelFlags = _channelFlags;

            // Equals handles nulls, so a channel that had no icon and still has none sends no
            // request.
            if (!Equals(_resourceIcon?.IconData, IconId))
            {
                // An existing icon is cloned and only its data changed; without one, a new icon
                // gets a fresh session id and points at the loaded channel's Id.
                var newIcon = _resourceIcon?.CloneEx() ?? new ResourceIcon
                {
                    Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                    ResourceId = _resource.Id
                };
                newIcon.IconData = IconId;

                // Add when there was no icon or the clone reports itself new; Update only for a
                // cloned icon that already exists. For example, a stored icon that is edited gives
                // Update.
                var operationType = _resourceIcon == null
                    ? RequestOperationType.Add
                    : newIcon.IsNew()
                        ? RequestOperationType.Add
                        : RequestOperationType.Update;

                var requestObject = new UpdateRequestObject(operationType, newIcon);
                request.UpdateRequestObjects.Add(requestObject);
            }
        }

        /// <summary>
        /// This property is data-bound to the channel's Title property
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Title
        {
            get => _title;
            set => SetField2(ref _title, value);
        }

        /// <summary>
        /// Asks for the ChannelDetail and ResourceIcon types, so Load's response can contain the
        /// icon.
        /// </summary>
        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.ChannelDetail);
            request.RequestObjectType(CSObjectTypes.ResourceIcon);
        }

        private bool CanExecuteSelectEdgeStreamRecordingConfigCommand()
        {
            return true;
        }

        private bool CanExecuteSelectEdgeStreamStorageCommand()
        {
            return true;
        }

        private bool CanExecuteSelectIconCommand()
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

        private bool CanExecuteSelectSubstreamRecordingConfigCommand()
        {
            return true;
        }

        private bool CanExecuteSelectSubstreamStorageCommand()
        {
            return true;
        }

        private void ExecuteSelectEdgeStreamRecordingConfigCommand()
        {
            // Wraps the current id so the picker receives it; on success the picker puts the
            // chosen id back through the ref.
            IResource resource = new Resource { Id = EdgeStreamRecordingConfigId };

            if (Utils.SelectRecordingConfig(ref resource))
            {
                // Only a different id is offered to the parent; picking the same configuration
                // skips the notification.
                if (EdgeStreamRecordingConfigId != resource.Id)
                {
                    var e = new ResourceChangingEventArgs { Resource = resource };
                    ChannelViewModel.OnRecordingConfigurationChanging(e);
                    if (e.Cancel)
                    {
                        // A cancelled change returns early, so neither the id nor Update is
                        // applied.
                        return;
                    }
                }

                EdgeStreamRecordingConfigId = resource.Id;
            }

            // Also runs when the picker was dismissed, leaving the id as it was.
            Update();
        }

        private void ExecuteSelectEdgeStreamStorageCommand()
        {
            var storage = EdgeStreamStorageId;
            // The storage picker gets the current id and the server context set in Load; the id is
            // only replaced when it returns true.
            if (Utils.SelectServerStorageId(ref storage, _resourceContext))
            {
                EdgeStreamStorageId = storage;
            }

            Update();
        }

        private void ExecuteSelectIconCommand()
        {
            var iconData = IconId;
            // Unlike the other pickers, Update only runs when an icon was actually chosen.
            if (Utils.SelectBuiltInIcon(ref iconData))
            {
                IconId = iconData;
                Update();
            }
        }

        private void ExecuteSelectRecordingConfigCommand()
        {
            IResource resource = new Resource { Id = MainstreamRecordingConfigId };

            // Same flow as the edge stream: a different id goes to the parent first, which may
            // cancel.
            if (Utils.SelectRecordingConfig(ref resource))
            {
                if (MainstreamRecordingConfigId != resource.Id)
                {
                    var e = new ResourceChangingEventArgs { Resource = resource };
                    ChannelViewModel.OnRecordingConfigurationChanging(e);
                    if (e.Cancel)
                    {
                        return;
                    }
                }

                MainstreamRecordingConfigId = resource.Id;
            }

            Update();
        }

        private void ExecuteSelectStorageCommand()
        {
            var storage = MainstreamStorageId;
            // Main stream storage, chosen in the same way as the edge and substream storage.
            if (Utils.SelectServerStorageId(ref storage, _resourceContext))
            {
                MainstreamStorageId = storage;
            }

            Update();
        }

        private void ExecuteSelectSubstreamRecordingConfigCommand()
        {
            IResource resource = new Resource { Id = SubstreamRecordingConfigId };

            // Substream configuration, with the same cancel check through the parent.
            if (Utils.SelectRecordingConfig(ref resource))
            {
                if (SubstreamRecordingConfigId != resource.Id)
                {
                    var e = new ResourceChangingEventArgs { Resource = resource };
                    ChannelViewModel.OnRecordingConfigurationChanging(e);
                    if (e.Cancel)
                    {
                        return;
                    }
                }

                SubstreamRecordingConfigId = resource.Id;
            }

            Update();
        }

        private void ExecuteSelectSubstreamStorageCommand()
        {
            var storage = SubstreamStorageId;
            // Substream storage; Update runs whether or not a value was picked.
            if (Utils.SelectServerStorageId(ref storage, _resourceContext))
            {
                SubstreamStorageId = storage;
            }

            Update();
        }

        private async Task<string> GetProposedChannelTitle(DeviceChannel channel, string devicemodelTitle,
            string deviceTitle, int count)
        {
            // Runs on a thread-pool thread because it copies and reindexes the whole DeviceChannel
            // cache.
            return await Task.Run(() =>
            {
                var uniqueStringsManager = new ResourceUniqueStringsManager
                {
                    ResourceTitleUniquenssStrategy = new ResourceNamingStrategy()
                };

                // Works on a copy, so removing this channel does not touch the session's cache.
                var entitySet = Globals.CurrentSession.DataReader.CopyCache(new[] { CSObjectTypes.DeviceChannel });
                // Removing the channel itself keeps its own stored title from counting against the
                // proposal.
                entitySet.RemoveItem(channel);
                entitySet.Reindex();

                // Builds the base title from model title, device title and the 1-based channel
                // number, then passes it to GetUniqueValue against the Title values in the copied
                // set. The last argument is true when Index > 0 or the model has more than one
                // channel: Index 0 with a count of 1 gives 1 and false, while Index 2 gives 3 and
                // true.
                return uniqueStringsManager.GetUniqueValue<DeviceChannel, string>(
                    new[]
                    {
                        entitySet,
                    },
                    nameof(CentralServer.DeviceChannel.Title),
                    CsObjectHelpers.ComposeDeviceChannelTitle(
                        devicemodelTitle,
                        deviceTitle,
                        channel.Index + 1,
                        channel.Index > 0 || count > 1),
                    uniqueStringsManager.ResourceTitleUniquenssStrategy);
            });
        }
    }
}
