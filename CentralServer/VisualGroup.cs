using System;

namespace CentralServer
{
    /// <summary>
    /// A group of resources that operators see together, shown with its own icon.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.VisualGroup)]
    public class VisualGroup : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.VisualGroup; }
        }
    }
}
