using System;

namespace CentralServer
{
    /// <summary>
    /// A link between two resources: an external service and the channel it serves, a tag or a
    /// subject and the resource it is put on.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Relation)]
    public class Relation : CSObject
    {
        public int ParentId { get; set; }

        public int ChildId { get; set; }
    }
}
