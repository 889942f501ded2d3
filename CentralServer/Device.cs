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
    }
}
