using System;

namespace CentralServer
{
    /// <summary>
    /// A schedule that decides when events are handled.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.EventSchedule)]
    public class EventSchedule : Resource
    {
    }
}
