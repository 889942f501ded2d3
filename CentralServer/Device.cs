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

        /// <summary>
        /// The server the device is attached to.
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// The capabilities of the device's model, kept on the device when it was added.
        /// </summary>
        public DeviceModelCapabilities ConfigFlags { get; set; }

        /// <summary>
        /// The device's network address; a device reached by a URI holds the whole URI here.
        /// </summary>
        public string Host { get; set; }

        public int Port { get; set; }

        /// <summary>
        /// Whether the device is reached over HTTPS rather than HTTP.
        /// </summary>
        public bool Secure { get; set; }

        public string Username { get; set; }

        /// <summary>
        /// The password the server signs in to the device with.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// The channels a device with AI relays (Panasonic) maps its relays 2 to 4 to; 0 when a
        /// relay is not mapped.
        /// </summary>
        public int AiRelayChannelId2 { get; set; }

        public int AiRelayChannelId3 { get; set; }

        public int AiRelayChannelId4 { get; set; }

        /// <summary>
        /// The device's settings of its model's features: a JSON object with one element per
        /// feature key.
        /// </summary>
        public string Configuration { get; set; }

        /// <summary>
        /// The hardware's own identifier (serial number or MAC address) as the administrator enters it.
        /// </summary>
        public string HardwareId { get; set; }

        /// <summary>
        /// The code by which an outside source's data reaches the device; only devices of an
        /// external source model have one.
        /// </summary>
        public string ExternalSourceCode { get; set; }

        // The device's digital outputs (relays) as the user named and enabled them; read and
        // written as copies.
        private System.Collections.Generic.List<ChannelDigitalOutput> _digitalOutputs = new System.Collections.Generic.List<ChannelDigitalOutput>();

        public System.Collections.Generic.List<ChannelDigitalOutput> GetDigitalOutputs()
        {
            return _digitalOutputs.ConvertAll(x => x.Copy());
        }

        public void SetDigitalOutputs(System.Collections.Generic.IEnumerable<ChannelDigitalOutput> outputs)
        {
            _digitalOutputs = new System.Collections.Generic.List<ChannelDigitalOutput>();
            foreach (var output in outputs ?? new ChannelDigitalOutput[0])
            {
                _digitalOutputs.Add(output.Copy());
            }
        }
    }
}
