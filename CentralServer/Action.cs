using System;

namespace CentralServer
{
    /// <summary>
    /// A command the server runs when a rule fires.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Action)]
    public class Action : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.Action; }
        }
    }
}
