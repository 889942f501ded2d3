using System;

namespace CentralServer
{
    /// <summary>
    /// A failover cluster: servers that take over each other's work when one fails.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Cluster)]
    public class FailoverCluster : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.ClusterStation; }
        }
    }
}
