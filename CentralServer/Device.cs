using System;

namespace CentralServer
{
    /// <summary>
    /// A device (camera, encoder, I/O unit) a server takes video and signals from.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Device)]
    public class Device : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.Device; }
        }

        /// <summary>
        /// The id of the device's model in the server's catalog.
        /// </summary>
        public int ModelId { get; set; }
    }
}
