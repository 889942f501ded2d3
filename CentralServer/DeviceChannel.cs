using System;
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    /// <summary>
    /// A video channel of a device.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.DeviceChannel)]
    public class DeviceChannel : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.Channel; }
        }

        // The motion detector of the channel (its page in the channel editor).
        public MotionDetectorModes MotionDetectorMode { get; set; }

        /// <summary>
        /// The time, in seconds, motion stays detected after it stops.
        /// </summary>
        public int MotionDetectorInterval { get; set; }

        /// <summary>
        /// From 0 (least sensitive) to 1000.
        /// </summary>
        public int MotionDetectorSensitivity { get; set; }

        public bool MotionDetectorUseLowResolutionStream { get; set; }

        // The dewarping of the channel's picture (its page in the channel editor).
        public DewarpTypes DewarpType { get; set; }

        /// <summary>
        /// The panomorph lens type; 0 when none is chosen.
        /// </summary>
        public int DewarpLensType { get; set; }

        public MountTypes DewarpMountType { get; set; }

        /// <summary>
        /// The id of the channel's device; 0 when it has none.
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// The id of the model of the channel's device in the server's catalog.
        /// </summary>
        public int DeviceModelId { get; set; }
        // Alert recording and replication of a replication channel.
        public bool AlertRecording { get; set; }

        public int PreAlertRecordingInterval { get; set; }

        public int PostAlertRecordingInterval { get; set; }

        public int MaximalAlertEventCount { get; set; }

        public int ReplicationOffsetDays { get; set; }

        // The part of the remote desktop a VNC channel shows.
        public int VncX { get; set; }

        public int VncY { get; set; }

        public int VncWidth { get; set; }

        public int VncHeight { get; set; }

        // How a web-page channel opens its page.
        public bool WebPageIgnoreCertificateErrors { get; set; }

        public int WebPageAutoRefreshInterval { get; set; }

        // Playback of the recordings kept on the device (edge storage); the device reports which
        // of them it has in EdgeConfigurationOptions, null while unknown.
        public EdgeConfigurationOptions EdgeConfigurationOptions { get; set; }

        public bool EdgeRateControl { get; set; }

        public bool EdgeAdjustTime { get; set; }

        public bool EdgeTrustTimestamp { get; set; }

        public bool EdgeImmediatePlay { get; set; }

        public bool EdgeOverridePort { get; set; }

        /// <summary>
        /// The port edge playback uses when the port is overridden; null uses the RTSP port.
        /// </summary>
        public int? EdgePort { get; set; }

        // How the channel's RTSP stream is opened; the device reports which settings it has in
        // RtspConfigurationOptions, null while unknown.
        public RtspConfigurationOptions RtspConfigurationOptions { get; set; }

        public bool RtspOverridePort { get; set; }

        public int? RtspPort { get; set; }

        /// <summary>
        /// The transport of the stream; null uses the device's.
        /// </summary>
        public RtspStreamType? RtspStreamType { get; set; }

        public bool RtspUseBasicAuth { get; set; }

        public bool RtspUsePortForDescribe { get; set; }

        public bool RtspAddAcceptHeaderForDescribe { get; set; }

        public bool RtspJpegDimensionOverflow { get; set; }

        public bool RtspProcessRtpExtensionData { get; set; }

        // The video files a video-file channel plays, and the delay before each plays again.
        public string VideoFilePath { get; set; }

        public int VideoFileDelay { get; set; }

        public string VideoFileSubstreamPath { get; set; }

        public int VideoFileSubstreamDelay { get; set; }

        /// <summary>
        /// The server that runs the channel; 0 while none is assigned.
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// The channel this channel replicates; 0 when it is no replica.
        /// </summary>
        public int ReplicationChannelId { get; set; }

        // The digital inputs and outputs of the channel's device as the user named and enabled
        // them; read and written as copies.
        private List<ChannelDigitalInput> _digitalInputs = new List<ChannelDigitalInput>();
        private List<ChannelDigitalOutput> _digitalOutputs = new List<ChannelDigitalOutput>();

        public List<ChannelDigitalInput> GetDigitalInputs()
        {
            return _digitalInputs.Select(x => x.Copy()).ToList();
        }

        public void SetDigitalInputs(IEnumerable<ChannelDigitalInput> inputs)
        {
            _digitalInputs = inputs?.Select(x => x.Copy()).ToList() ?? new List<ChannelDigitalInput>();
        }

        public List<ChannelDigitalOutput> GetDigitalOutputs()
        {
            return _digitalOutputs.Select(x => x.Copy()).ToList();
        }

        public void SetDigitalOutputs(IEnumerable<ChannelDigitalOutput> outputs)
        {
            _digitalOutputs = outputs?.Select(x => x.Copy()).ToList() ?? new List<ChannelDigitalOutput>();
        }

        /// <summary>
        /// A copy with its own lists of inputs and outputs.
        /// </summary>
        public override object Clone()
        {
            var channel = (DeviceChannel)base.Clone();
            channel._digitalInputs = GetDigitalInputs();
            channel._digitalOutputs = GetDigitalOutputs();
            return channel;
        }
        // The channel's ONVIF message handlers (its user-defined events), as JSON.
        public string MessageHandlers { get; set; }

        /// <summary>
        /// The data source whose POS receipts the channel's video shows; 0 for none.
        /// </summary>
        public int DataSourceId { get; set; }

        /// <summary>
        /// The id of the data (the POS terminal) within the data source.
        /// </summary>
        public string DataId { get; set; }

        private PosOverlayConfig _posOverlayConfig = new PosOverlayConfig();

        public PosOverlayConfig GetPosOverlayConfig()
        {
            return _posOverlayConfig.Copy();
        }

        public void SetPosOverlayConfig(PosOverlayConfig config)
        {
            _posOverlayConfig = config?.Copy() ?? new PosOverlayConfig();
        }

        /// <summary>
        /// How the server keeps the channel's connection.
        /// </summary>
        [Flags]
        public enum ChannelFlag
        {
            Unknown = 0,

            /// <summary>
            /// The server takes pictures from the camera only when asked for them.
            /// </summary>
            PassiveMode = 1,

            /// <summary>
            /// The server keeps its service connection to the camera open, even in passive mode.
            /// </summary>
            KeepServiceConnection = 2
        }

        public ChannelFlag ChannelFlags { get; set; }

        /// <summary>
        /// The position of the channel among its device's channels, from 0.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// The id the channel's video source has in the recordings; it stays when the channel moves.
        /// </summary>
        public Guid SourceGuid { get; set; }

        /// <summary>
        /// The seconds without a frame after which the server reports the video lost.
        /// </summary>
        public int VideoLostTime { get; set; }

        // The recording configurations and server storages of the main stream, the sub-stream and
        // the stream recorded on the device; 0 when none is chosen.
        public int RecordingGroupId { get; set; }

        public int SubstreamRecordingGroupId { get; set; }

        public int EdgeStreamRecordingGroupId { get; set; }

        public int MainStorageId { get; set; }

        public int SubStreamStorageId { get; set; }

        public int EdgeStreamStorageId { get; set; }

        /// <summary>
        /// The streams that are recorded to the sub-stream's storage.
        /// </summary>
        public RecordingStreamTypes SubStreamStorageStreamTypes { get; set; }

        // The PTZ presets and tours the channel's camera offers, as its server last read them;
        // read and written as copies.
        private List<PTZPresetDef> _ptzPresets = new List<PTZPresetDef>();
        private List<PtzTour> _ptzTours = new List<PtzTour>();

        public List<PTZPresetDef> GetPtzPresets()
        {
            return _ptzPresets.Select(x => new PTZPresetDef { Id = x.Id, Title = x.Title }).ToList();
        }

        public void SetPtzPresets(IEnumerable<PTZPresetDef> presets)
        {
            _ptzPresets = presets?.Select(x => new PTZPresetDef { Id = x.Id, Title = x.Title }).ToList() ?? new List<PTZPresetDef>();
        }

        public List<PtzTour> GetPtzTours()
        {
            return _ptzTours.Select(x => new PtzTour { Id = x.Id, Title = x.Title }).ToList();
        }

        public void SetPtzTours(IEnumerable<PtzTour> tours)
        {
            _ptzTours = tours?.Select(x => new PtzTour { Id = x.Id, Title = x.Title }).ToList() ?? new List<PtzTour>();
        }

        /// <summary>
        /// Whether the server runs the channel; a new channel runs.
        /// </summary>
        public bool IsEnabled { get; set; } = true;
    }
}
