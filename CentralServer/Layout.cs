using System;

namespace CentralServer
{
    /// <summary>
    /// A layout: channels arranged in the cells of a template for operators.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Layout)]
    public class Layout : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.Layout; }
        }
    }
}
