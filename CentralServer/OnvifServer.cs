using System;
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    /// <summary>
    /// An ONVIF server a server runs to give other systems its channels.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.OnvifServer)]
    public class OnvifServer : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.OnvifServer; }
        }

        /// <summary>
        /// The ids of the channels the ONVIF server gives to other systems.
        /// </summary>
        public List<int> Channels { get; set; } = new List<int>();

        public bool Enabled { get; set; }

        /// <summary>
        /// The server that runs the ONVIF server.
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// The port the ONVIF server listens on.
        /// </summary>
        public int ListenPort { get; set; }

        /// <summary>
        /// The credentials other systems sign in to the ONVIF server with.
        /// </summary>
        public string Username { get; set; }

        public string Password { get; set; }

        public override object Clone()
        {
            var clone = (OnvifServer)base.Clone();
            clone.Channels = Channels.ToList();
            return clone;
        }
    }
}
