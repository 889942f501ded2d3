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

        /// <summary>
        /// The id of the channel's device; 0 when it has none.
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// The id of the model of the channel's device in the server's catalog.
        /// </summary>
        public int DeviceModelId { get; set; }
    }
}
