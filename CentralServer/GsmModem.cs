using System;

namespace CentralServer
{
    /// <summary>
    /// A GSM modem of a server that sends and receives SMS messages.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.GsmModem)]
    public class GsmModem : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.GsmModem; }
        }

        /// <summary>
        /// How the modem is told to send messages (the GSM message formats).
        /// </summary>
        public enum SmsModes
        {
            /// <summary>
            /// Messages are sent as encoded protocol data units.
            /// </summary>
            Pdu = 0,

            /// <summary>
            /// Messages are sent as plain text.
            /// </summary>
            Text = 1,
        }

        /// <summary>
        /// The alphabet messages are encoded in.
        /// </summary>
        public enum SmsEncodings
        {
            /// <summary>
            /// The GSM 7-bit default alphabet.
            /// </summary>
            Gsm = 0,

            /// <summary>
            /// UCS-2, for any other characters.
            /// </summary>
            Ucs2 = 1,
        }

        /// <summary>
        /// The server the modem is attached to.
        /// </summary>
        public int ServerId { get; set; }

        public bool IsEnabled { get; set; }

        public SmsModes SmsMode { get; set; }

        public SmsEncodings SmsEncoding { get; set; }

        /// <summary>
        /// The serial port of the modem; null while none is set.
        /// </summary>
        public Data.DataSourceComPortConfig ComPortConfig { get; set; }

        public Data.DataSourceComPortConfig GetComPortConfig()
        {
            return ComPortConfig;
        }

        public void SetComPortConfig(Data.DataSourceComPortConfig config)
        {
            ComPortConfig = config;
        }
    }
}
