using System;
using System.IO.Ports;

namespace CentralServer.Data
{
    /// <summary>
    /// The serial port a server reaches a device through (a GSM modem, a serial data source), and
    /// how the port is set up.
    /// </summary>
    [Serializable]
    public class DataSourceComPortConfig
    {
        public DataSourceComPortConfig()
        {
            BaudRate = 9600;
            DataBits = 8;
            Parity = Parity.None;
            StopBits = StopBits.One;
        }

        /// <summary>
        /// The port's name on the server, such as COM1.
        /// </summary>
        public string PortName { get; set; }

        public int BaudRate { get; set; }

        public int DataBits { get; set; }

        public Parity Parity { get; set; }

        public StopBits StopBits { get; set; }
    }
}
