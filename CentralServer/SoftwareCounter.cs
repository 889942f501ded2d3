using System;

namespace CentralServer
{
    /// <summary>
    /// A counter kept by a server, counted up and reset by events and actions.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.SoftwareCounter)]
    public class SoftwareCounter : Resource
    {
    }
}
