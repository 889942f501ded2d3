using System;

namespace CentralServer
{
    /// <summary>
    /// An MQTT client of a server that publishes and receives messages through a broker.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.MqttClient)]
    public class MqttClient : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.MqttClient; }
        }
    }
}
