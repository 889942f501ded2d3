using System;

namespace CentralServer
{
    /// <summary>
    /// The connection to a Bolid Orion alarm panel, whose events and commands the server relays.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.BolidOrionConfig)]
    public class BolidOrionConfig : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.BolidOrionConfig; }
        }

        /// <summary>
        /// Whether the server keeps the connection to the panel.
        /// </summary>
        public bool IsEnabled { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }
    }
}
