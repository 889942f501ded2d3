using System;

namespace CentralServer
{
    /// <summary>
    /// An external database a server writes to (the video-analytics history).
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ExternalDatabase)]
    public class ExternalDatabase : Resource
    {
    }
}
