using System;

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
    }
}
