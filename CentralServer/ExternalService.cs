using System;

namespace CentralServer
{
    /// <summary>
    /// An external service the servers send events and video to.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ExternalService)]
    public class ExternalService : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.ExternalService; }
        }
    }
}
