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
    }
}
