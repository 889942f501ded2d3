using System;

namespace CentralServer
{
    /// <summary>
    /// A track the servers follow and report: the monitoring lists it by its title.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Track)]
    public class Track : Resource
    {
    }
}
