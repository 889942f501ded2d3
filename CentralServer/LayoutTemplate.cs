using System;

namespace CentralServer
{
    /// <summary>
    /// A layout template: the arrangement of cells that layouts are made from.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.LayoutTemplate)]
    public class LayoutTemplate : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.LayoutTemplate; }
        }
    }
}
