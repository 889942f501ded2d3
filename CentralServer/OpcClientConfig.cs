using System;

namespace CentralServer
{
    /// <summary>
    /// The connection to an OPC server whose items the server reads and writes.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.OpcClientConfig)]
    public class OpcClientConfig : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.OpcClientConfig; }
        }
    }
}
