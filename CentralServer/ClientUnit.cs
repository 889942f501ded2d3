using System;

namespace CentralServer
{
    /// <summary>
    /// What a client unit shows in the clients.
    /// </summary>
    public enum ClientUnitType
    {
        WebPage = 0
    }

    /// <summary>
    /// A unit the clients show (a web page): its kind and its serialized configuration.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ClientUnit)]
    public class ClientUnit : Resource
    {
        public ClientUnitType UnitType { get; set; }

        /// <summary>
        /// The unit's settings as the kind's configuration class serializes them.
        /// </summary>
        public string Configuration { get; set; }
    }
}
