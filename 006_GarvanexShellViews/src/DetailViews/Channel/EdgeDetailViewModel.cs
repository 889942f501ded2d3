using System.Globalization;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The edge page of a channel: how the recordings kept on the device are played back, and
    /// the port used for it. The page offers only the settings the device reports.
    /// </summary>
    public class EdgeDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// The port edge playback uses when the port is overridden.
        /// </summary>
        public enum EdgePortOption
        {
            Rtsp,
            Custom
        }

        private EdgeConfigurationOptions _edgeConfigurationOptions;
        private bool _rateControl;
        private bool _adjustTime;
        private bool _trustTimestamp;
        private bool _immediatePlay;
        private bool? _overridePort;
        private EdgePortOption _portOption;
        private object _port;

        public EdgeDetailViewModel()
        {
            // The port is checked only when it is used: overridden with a port of its own.
            AddValidationRule(() => Port, () => this, x => !x.IsCustomPort || x.GetPort() != null,
                x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
        }

        /// <summary>
        /// The settings the device has; null while the device has not reported them, which
        /// disables the page.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public EdgeConfigurationOptions EdgeConfigurationOptions
        {
            get { return _edgeConfigurationOptions; }
            private set { SetField2(ref _edgeConfigurationOptions, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool RateControl
        {
            get { return _rateControl; }
            set { SetField2(ref _rateControl, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool AdjustTime
        {
            get { return _adjustTime; }
            set { SetField2(ref _adjustTime, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool TrustTimestamp
        {
            get { return _trustTimestamp; }
            set { SetField2(ref _trustTimestamp, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool ImmediatePlay
        {
            get { return _immediatePlay; }
            set { SetField2(ref _immediatePlay, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool? OverridePort
        {
            get { return _overridePort; }
            set { SetField2(ref _overridePort, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public EdgePortOption PortOption
        {
            get { return _portOption; }
            set { SetField2(ref _portOption, value); }
        }

        /// <summary>
        /// The port as the editor holds it (a number or the typed text; null when empty).
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public object Port
        {
            get { return _port; }
            set { SetField2(ref _port, value); }
        }

        private bool IsCustomPort => OverridePort == true && PortOption == EdgePortOption.Custom;

        public void Load(ICSObject resource, ObjectResult response)
        {
            var channel = (DeviceChannel)resource;
            EdgeConfigurationOptions = channel.EdgeConfigurationOptions;
            RateControl = channel.EdgeRateControl;
            AdjustTime = channel.EdgeAdjustTime;
            TrustTimestamp = channel.EdgeTrustTimestamp;
            ImmediatePlay = channel.EdgeImmediatePlay;
            OverridePort = channel.EdgeOverridePort;
            PortOption = channel.EdgePort != null ? EdgePortOption.Custom : EdgePortOption.Rtsp;
            Port = channel.EdgePort;
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var channel = (DeviceChannel)resource;
            channel.EdgeRateControl = RateControl;
            channel.EdgeAdjustTime = AdjustTime;
            channel.EdgeTrustTimestamp = TrustTimestamp;
            channel.EdgeImmediatePlay = ImmediatePlay;
            channel.EdgeOverridePort = OverridePort ?? false;
            channel.EdgePort = IsCustomPort ? GetPort() : null;
        }

        /// <summary>
        /// The port as a number, or null when it is empty or not a valid port.
        /// </summary>
        private int? GetPort()
        {
            int port;
            return Port != null && int.TryParse(System.Convert.ToString(Port, CultureInfo.InvariantCulture), NumberStyles.None, CultureInfo.InvariantCulture, out port) && port.IsValidPort() ? port : (int?)null;
        }
    }
}
