using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;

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
        }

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

        /// <summary>
        /// Runs before the pages load, so they find the device and its model.
        /// </summary>
        protected override void Load(DeviceChannel resource, ObjectResult response)
        {
            Device = resource?.GetDevice();
            DeviceModel = Device?.GetDeviceModel();
            base.Load(resource, response);
        }
    }
}
