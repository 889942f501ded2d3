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

        /// <summary>
        /// The addresses of the network's local side, as a mask.
        /// </summary>
        public string LocalMask { get; set; }

        /// <summary>
        /// The address the network is reached at from outside.
        /// </summary>
        public string PublicIp { get; set; }
    }
}
