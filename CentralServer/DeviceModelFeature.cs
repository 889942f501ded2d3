namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// The keys of the features a device model offers: a model's data dictionary holds the
    /// feature's defaults under its key, and a device's configuration holds its settings of the
    /// feature under the same key.
    /// </summary>
    public static class DeviceModelFeature
    {
        public const string ChannelVnc = nameof(ChannelVnc);
        /// <summary>
        /// A channel that shows a web page.
        /// </summary>
        public const string ChannelWebPage = nameof(ChannelWebPage);
        /// <summary>
        /// A channel that plays video files.
        /// </summary>
        public const string ChannelVideoFile = nameof(ChannelVideoFile);
        /// <summary>
        /// A channel whose stream is asked for over RTSP.
        /// </summary>
        public const string ChannelRtsp = nameof(ChannelRtsp);

        public const string DeviceOnvif = nameof(DeviceOnvif);

        public const string DeviceMobotixVaxAlprOnvifPlugin = nameof(DeviceMobotixVaxAlprOnvifPlugin);
    }
}
