using System;

namespace CentralServer
{
    /// <summary>
    /// A text tag that actions put into their messages.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Tag)]
    public class Tag : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.Tag; }
        }
    }
}
