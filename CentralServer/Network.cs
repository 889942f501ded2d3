using System;

namespace CentralServer
{
    /// <summary>
    /// A network: servers of the hierarchy reached together.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Network)]
    public class Network : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.Network; }
        }
    }
}
