using System;

namespace CentralServer
{
    /// <summary>
    /// A channel shared with another installation.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.SharedChannel)]
    public class SharedChannel : Resource
    {
    }
}
