using System;

namespace CentralServer
{
    /// <summary>
    /// A button an operator presses to raise an event.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.UserButton)]
    public class UserButton : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.UserButton; }
        }
    }
}
