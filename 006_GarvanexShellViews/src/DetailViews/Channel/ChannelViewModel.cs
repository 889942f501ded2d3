using System;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Reporting;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The editor of a device's channel. Its pages read the channel's device and the device's
    /// model, which the editor looks up in the session's cache when it opens the channel.
    /// </summary>
    public class ChannelViewModel : ResourceViewModel<DeviceChannel>
    {
        public ChannelViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelConfiguration));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.VideoConfiguration));
            // Only a model with an audio stream has audio to configure.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelAudio) { IsVisibleDelegate = () => DeviceModel?.Capabilities.HasFlag(DeviceModelCapabilities.AudioStream) ?? false });
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.MotionDetector));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DewarpConfiguration));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelInputs));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ChannelOutputs));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.VideoOverlays));
            // The pages of a kind of channel, shown where the device's model is of that kind.
            RegisterKindPage(PageViewType.ChannelReplicationConfiguration, x => x.Id == BuiltInDeviceModels.Replication);
            RegisterKindPage(PageViewType.FileBasedReplicationConfiguration, x => x.Id == BuiltInDeviceModels.FileBasedReplication);
            RegisterKindPage(PageViewType.ChannelWebPageConfiguration, x => x.DataDictionary.ContainsKey(DeviceModelFeature.ChannelWebPage));
            RegisterKindPage(PageViewType.ChannelVncPageConfiguration, x => x.DataDictionary.ContainsKey(DeviceModelFeature.ChannelVnc));
            RegisterKindPage(PageViewType.ChannelVideFileConfiguration, x => x.DataDictionary.ContainsKey(DeviceModelFeature.ChannelVideoFile));
            RegisterKindPage(PageViewType.ChannelRtspConfiguration, x => x.DataDictionary.ContainsKey(DeviceModelFeature.ChannelRtsp));
            RegisterKindPage(PageViewType.ChannelEdgeConfiguration, x => x.Capabilities.HasFlag(DeviceModelCapabilities.EdgeRecordingSupported));
            // The ONVIF driver's message handlers.
            RegisterKindPage(PageViewType.ChannelEventsConfiguration, x => x.IsNewOnvif());
            // The server's drivers analyse the picture; without the licence the page says so.
            RegisterKindPage(PageViewType.ChannelVcaConfiguration, x => x.IsManagedDevice()).IsFeatureDisabled = !new FeatureRestriction(Feature.CanConfigureChannelAnalytics).CheckAccess();
        }

        private PageViewModelInfo RegisterKindPage(PageViewType type, Func<DeviceModelWrapper, bool> isOfKind)
        {
            var info = new PageViewModelInfo(type) { IsVisibleDelegate = () => DeviceModel != null && isOfKind(DeviceModel) };
            PageViewModelInfos.Register(info);
            return info;
        }

        private CancellationTokenSource _configurationRead;

        /// <summary>
        /// Raised when the editor starts reading the configuration of a stored channel's device
        /// (its digital inputs and outputs), after the pages loaded the channel.
        /// </summary>
        public event EventHandler<ConfigurationReadTaskEventArgs> ConfigurationReadTaskStarted;

        /// <summary>
        /// The channel's device; null for a channel with no device or one the cache lacks.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public CentralServer.Device Device { get; private set; }

        /// <summary>
        /// The model of the channel's device; null when the device or its model is unknown.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public DeviceModelWrapper DeviceModel { get; private set; }

        private VideoAnalyticsDetailViewModel _videoAnalyticsDetailViewModel;

        /// <summary>
        /// The channel's video analytics page, whose rules the overlay editor shows; an editor
        /// without that page gets one that gives no rules.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public VideoAnalyticsDetailViewModel VideoAnalyticsDetailViewModel =>
            PageViewModelInfos.TryGetValue(PageViewType.ChannelVcaConfiguration, out var info) && info.ViewModel is VideoAnalyticsDetailViewModel page
                ? page
                : _videoAnalyticsDetailViewModel ?? (_videoAnalyticsDetailViewModel = new VideoAnalyticsDetailViewModel());

        /// <summary>
        /// Raised before a page changes the channel's recording configuration; a handler may
        /// cancel the change.
        /// </summary>
        public event EventHandler<ResourceChangingEventArgs> RecordingConfigurationChanging;

        /// <summary>
        /// Asks the handlers whether the recording configuration may change to e.Resource.
        /// </summary>
        public void OnRecordingConfigurationChanging(ResourceChangingEventArgs e)
        {
            RecordingConfigurationChanging?.Invoke(this, e);
        }

        /// <summary>
        /// A new channel starts with a video loss time that its details page accepts (5 to 300
        /// seconds), as the server's channels of a new device do; 0 kept OK from saving it.
        /// </summary>
        protected override DeviceChannel GetNewItem()
        {
            var channel = base.GetNewItem();
            channel.VideoLostTime = 10;
            return channel;
        }

        /// <summary>
        /// The channel's overlays are read with it.
        /// </summary>
        protected override void FillObjectRequestEx(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.ChannelItem);
            base.FillObjectRequestEx(request);
        }

        /// <summary>
        /// Runs before the pages load, so they find the device and its model.
        /// </summary>
        protected override void Load(DeviceChannel resource, ObjectResult response)
        {
            Device = resource?.GetDevice();
            DeviceModel = Device?.GetDeviceModel();
            base.Load(resource, response);
        }

        /// <summary>
        /// Starts reading the device's configuration, cancelling a read of an earlier load.
        /// </summary>
        protected override void OnLoaded(DeviceChannel resource)
        {
            _configurationRead?.Cancel();
            _configurationRead = null;
            if (resource != null && !resource.IsNew() && resource.ServerId != 0)
            {
                _configurationRead = new CancellationTokenSource();
                var token = _configurationRead.Token;
                ConfigurationReadTaskStarted?.Invoke(this, new ConfigurationReadTaskEventArgs(ReadConfigurationAsync(resource, token), token));
            }

            base.OnLoaded(resource);
        }

        /// <summary>
        /// The device's configuration, or null when the server could not read it (the pages then
        /// show that it is unknown).
        /// </summary>
        private static async Task<ChannelConfigurationDefinitions> ReadConfigurationAsync(DeviceChannel channel, CancellationToken cancellationToken)
        {
            try
            {
                return await ServerHelpers.ExecuteAsync(channel.ServerId, x => x.GetChannelConfigurationDefinitions(channel.Id), cancellationToken).ConfigureAwait(false);
            }
            catch (CSException)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// A read of a channel's device configuration that the pages await.
    /// </summary>
    public class ConfigurationReadTaskEventArgs : EventArgs
    {
        public ConfigurationReadTaskEventArgs(Task<ChannelConfigurationDefinitions> task, CancellationToken cancellationToken)
        {
            Task = task;
            CancellationToken = cancellationToken;
        }

        public Task<ChannelConfigurationDefinitions> Task { get; }

        public CancellationToken CancellationToken { get; }
    }
}
