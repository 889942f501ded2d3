using System;

namespace CentralServer
{
    /// <summary>
    /// A rule that runs actions when its events are raised.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.EventActionRule)]
    public class EventActionRule : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.EventActionRule; }
        }
    }
}
