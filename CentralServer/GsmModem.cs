using System;

namespace CentralServer
{
    /// <summary>
    /// A GSM modem of a server that sends and receives SMS messages.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.GsmModem)]
    public class GsmModem : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.GsmModem; }
        }
    }
}
