/*
 * Edits a channel's RTSP settings and offers only the options the device reports. Load takes the
 * device's RtspConfigurationOptions together with the channel's stored values, then resets change
 * tracking and updates state. The Has* properties and RtspStreamTypes are read from those options,
 * so while the options are null they report nothing and false. Save reads them again when it
 * writes the flags, so an option the device lacks is always saved as false. The port is stored
 * only when OverridePort is on.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The RTSP page of a channel: the port and transport of its stream and the ways the
    /// stream is asked for. The page offers only the settings the device reports.
    /// </summary>
    public class RtspDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Only read from the device in Load and never written back in Save.
        /// </summary>
        private RtspConfigurationOptions _rtspConfigurationOptions;
        private bool _overridePort;
        /// <summary>
        /// Nullable, so the port box can be empty; with the override on, an empty port is checked
        /// as port 0.
        /// </summary>
        private int? _port;
        /// <summary>
        /// Null when no transport is chosen; it is passed to the channel as is.
        /// </summary>
        private RtspStreamType? _rtspStreamType;
        private bool _useBasicAuth;
        private bool _usePortForDescribe;
        private bool _addAcceptHeaderForDescribe;
        private bool _jpegDimensionOverflow;
        private bool _processRtpExtensionData;

        public RtspDetailViewModel()
        {
            // An overridden port must be a valid one; without the override the camera's is used.
            AddValidationRule(() => Port, () => this, x => !x.OverridePort || (x.Port ?? 0).IsValidPort(),
                x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
        }

        /// <summary>
        /// The settings the device has; null while the device has not reported them, which
        /// disables the page.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public RtspConfigurationOptions RtspConfigurationOptions
        {
            get { return _rtspConfigurationOptions; }
            private set { SetField2(ref _rtspConfigurationOptions, value); }
        }

        /// <summary>
        /// The transports the device offers.
        /// </summary>
        public IEnumerable<RtspStreamType> RtspStreamTypes => RtspConfigurationOptions?.SupportedRtspStreamTypes ?? Enumerable.Empty<RtspStreamType>();

        /// <summary>
        /// False when no options are loaded; Save uses this to decide whether UsePortForDescribe is
        /// stored.
        /// </summary>
        public bool HasUsePortForDescribe => RtspConfigurationOptions?.HasUsePortForDescribe ?? false;

        public bool HasAddAcceptHeaderForDescribe => RtspConfigurationOptions?.HasAddAcceptHeaderForDescribe ?? false;

        /// <summary>
        /// Like the other Has* properties, it gates its matching flag in Save.
        /// </summary>
        public bool HasJpegDimensionOverflow => RtspConfigurationOptions?.HasJpegDimensionOverflow ?? false;

        public bool HasProcessRtpExtensionData => RtspConfigurationOptions?.HasProcessRtpExtensionData ?? false;

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool OverridePort
        {
            get { return _overridePort; }
            set { SetField2(ref _overridePort, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int? Port
        {
            get { return _port; }
            set { SetField2(ref _port, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public RtspStreamType? RtspStreamType
        {
            get { return _rtspStreamType; }
            set { SetField2(ref _rtspStreamType, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool UseBasicAuth
        {
            get { return _useBasicAuth; }
            set { SetField2(ref _useBasicAuth, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool UsePortForDescribe
        {
            get { return _usePortForDescribe; }
            set { SetField2(ref _usePortForDescribe, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool AddAcceptHeaderForDescribe
        {
            get { return _addAcceptHeaderForDescribe; }
            set { SetField2(ref _addAcceptHeaderForDescribe, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool JpegDimensionOverflow
        {
            get { return _jpegDimensionOverflow; }
            set { SetField2(ref _jpegDimensionOverflow, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool ProcessRtpExtensionData
        {
            get { return _processRtpExtensionData; }
            set { SetField2(ref _processRtpExtensionData, value); }
        }

        /// <summary>
        /// The cast throws for anything other than a DeviceChannel. The options are set first, so
        /// the Has* properties already reflect the device when the flags are loaded, and
        /// ResetChanges runs only after every field has its loaded value.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            var channel = (DeviceChannel)resource;
            RtspConfigurationOptions = channel.RtspConfigurationOptions;
            OverridePort = channel.RtspOverridePort;
            Port = channel.RtspPort;
            RtspStreamType = channel.RtspStreamType;
            UseBasicAuth = channel.RtspUseBasicAuth;
            UsePortForDescribe = channel.RtspUsePortForDescribe;
            AddAcceptHeaderForDescribe = channel.RtspAddAcceptHeaderForDescribe;
            JpegDimensionOverflow = channel.RtspJpegDimensionOverflow;
            ProcessRtpExtensionData = channel.RtspProcessRtpExtensionData;
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Options are not written; only the user's choices go back to the channel.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var channel = (DeviceChannel)resource;
            channel.RtspOverridePort = OverridePort;
            // Without the override, a typed port is dropped: OverridePort false with Port 8554
            // saves RtspPort null. With the override on, the port is saved as entered.
            channel.RtspPort = OverridePort ? Port : null;
            channel.RtspStreamType = RtspStreamType;
            channel.RtspUseBasicAuth = UseBasicAuth;
            // The device's missing settings are saved off, as the page does not show them.
            channel.RtspUsePortForDescribe = HasUsePortForDescribe && UsePortForDescribe;
            // For example, HasAddAcceptHeaderForDescribe false with AddAcceptHeaderForDescribe
            // true saves false.
            channel.RtspAddAcceptHeaderForDescribe = HasAddAcceptHeaderForDescribe && AddAcceptHeaderForDescribe;
            channel.RtspJpegDimensionOverflow = HasJpegDimensionOverflow && JpegDimensionOverflow;
            channel.RtspProcessRtpExtensionData = HasProcessRtpExtensionData && ProcessRtpExtensionData;
        }
    }
}
