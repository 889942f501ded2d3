using System;

namespace CentralServer
{
    /// <summary>
    /// What a device model can do, as the server's model catalog describes it.
    /// </summary>
    [Flags]
    public enum DeviceModelCapabilities
    {
        None = 0,
        /// <summary>
        /// The channel's settings are written by the server's configuration writer, which offers
        /// its own analytics settings window.
        /// </summary>
        ConfigWriter = 1 << 0,
        /// <summary>
        /// The device is managed by the server's own drivers and has a web page of its own.
        /// </summary>
        ManagedDevice = 1 << 1,
        /// <summary>
        /// The device plays files (recordings replicated from elsewhere) rather than live video.
        /// </summary>
        FileBased = 1 << 2,
        AudioStream = 1 << 3,
        MetadataStream = 1 << 4,
        SupportPhotographicMode = 1 << 5,
        EdgeRecordingSupported = 1 << 6,
        LprCamera = 1 << 7,
        WeatherSensor = 1 << 8,
        /// <summary>
        /// The device receives its data from an outside source, which names it by its code.
        /// </summary>
        ExternalSource = 1 << 9,
    }
}
