using System;

namespace CentralServer
{
    /// <summary>
    /// A link from one resource to another, such as an external service to the channels it serves.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Relation)]
    public class Relation : CSObject
    {
        public int ParentId { get; set; }

        public int ChildId { get; set; }
    }
}
