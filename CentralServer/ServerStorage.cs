using System;

namespace CentralServer
{
    /// <summary>
    /// A storage of a server, where it keeps its recordings.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ServerStorage)]
    public class ServerStorage : Resource
    {
        /// <summary>
        /// The server the storage belongs to.
        /// </summary>
        public int ServerId { get; set; }
    }
}
