using System;

namespace CentralServer
{
    /// <summary>
    /// An event raised on every server at once.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.GlobalEvent)]
    public class GlobalEvent : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.GlobalEvent; }
        }
    }
}
