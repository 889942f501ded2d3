using System;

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
    }
}
