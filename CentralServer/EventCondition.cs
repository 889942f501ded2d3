using System;

namespace CentralServer
{
    /// <summary>
    /// A condition that rules set and test, with a state kept on its server.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.EventCondition)]
    public class EventCondition : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.EventCondition; }
        }
    }
}
