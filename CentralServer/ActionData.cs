using System;

namespace CentralServer
{
    /// <summary>
    /// How a mail action attaches a picture.
    /// </summary>
    public enum MailAttacmentModes
    {
        None = 0,

        /// <summary>A snapshot of the target channel is attached.</summary>
        RSS,
    }

    /// <summary>
    /// The settings of a send-mail action.
    /// </summary>
    [Serializable]
    public class MailData
    {
        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public MailAttacmentModes AttacmentMode { get; set; }

        /// <summary>File name the attached snapshot gets.</summary>
        public string AttachmentTitle { get; set; }

        /// <summary>Text drawn over the snapshot; null when there is none.</summary>
        public string OverlayText { get; set; }

        public MailAttacmentOverlayPositionType OverlayPosition { get; set; }

        /// <summary>Colours of the overlay text, as RGBA bits in a signed int.</summary>
        public int OverlayBackground { get; set; }

        public int OverlayForeground { get; set; }

        public int OverlayShadow { get; set; }

        public string OverlayFont { get; set; }

        /// <summary>Font size in whole points.</summary>
        public int OverlayFontSize { get; set; }

        public ExportSnapshotFlags Flags { get; set; }
    }

    /// <summary>
    /// The window a run-program action starts the program in.
    /// </summary>
    public enum RunProgramWindowMode
    {
        Normal,
        Hidden,
        Minimized,
        Maximized,
    }

    /// <summary>
    /// The settings of a run-program action: the program, its command line and its window.
    /// </summary>
    [Serializable]
    public class RunProgramData
    {
        public string FilePath { get; set; }

        public string Parameters { get; set; }

        public RunProgramWindowMode WindowMode { get; set; }
    }

    /// <summary>
    /// The settings of a send-HTTP-request action: the host and port asked, the request path and
    /// the credentials sent.
    /// </summary>
    [Serializable]
    public class HttpRequestData
    {
        public string Host { get; set; }

        public int Port { get; set; }

        public string Path { get; set; }

        public string User { get; set; }

        public string Password { get; set; }
    }

    /// <summary>
    /// The settings of a send-SMS action.
    /// </summary>
    [Serializable]
    public class SmsData
    {
        public string PhoneNumber { get; set; }

        public string Text { get; set; }
    }

    /// <summary>
    /// The settings of an SNMP-trap action: the manager the trap goes to and what it carries.
    /// </summary>
    [Serializable]
    public class SnmpTrapData
    {
        public string Host { get; set; }

        public int Port { get; set; }

        public string Community { get; set; }

        public string TrapOid { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// The settings of a start-audio-output action: the sound file, how long it plays and how
    /// often it repeats (0: no limit).
    /// </summary>
    [Serializable]
    public class StartAudioOutput
    {
        public string FilePath { get; set; }

        public uint SecondsToPlay { get; set; }

        public uint Loops { get; set; }
    }

    /// <summary>
    /// The quality of service an MQTT message is published with.
    /// </summary>
    public enum MqttClientWillQoS
    {
        AtMostOnce = 0,
        AtLeastOnce = 1,
        ExactlyOnce = 2,
    }

    /// <summary>
    /// The settings of an MQTT publish action: the topic, the text and its quality of service.
    /// </summary>
    [Serializable]
    public class MqttClientAction
    {
        public string Topic { get; set; }

        public string Text { get; set; }

        public MqttClientWillQoS QoS { get; set; }
    }

    /// <summary>
    /// The Modbus table a Modbus write goes to.
    /// </summary>
    public enum ModbusDataModel
    {
        Coils,
        IrregularHoldingRegister,
        MultipleHoldingRegisters,
    }

    /// <summary>
    /// The settings of a Modbus write action: the table, the address, the value and, for
    /// registers, the number of registers written (0 when not applicable).
    /// </summary>
    [Serializable]
    public class ModbusClientAction
    {
        public ModbusDataModel DataModel { get; set; }

        public uint Address { get; set; }

        public uint Value { get; set; }

        public uint Size { get; set; }
    }
}
