using System;

namespace CentralServer
{
    /// <summary>
    /// A Modbus client of a server that reads and writes the registers of a Modbus device.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ModbusClient)]
    public class ModbusClient : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.ModbusClient; }
        }

        /// <summary>
        /// Whether the server keeps the connection to the Modbus device.
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// The server that connects to the Modbus device.
        /// </summary>
        public int ServerId { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        /// <summary>
        /// The unit id of the Modbus device behind the host.
        /// </summary>
        public int DeviceId { get; set; }
    }
}
