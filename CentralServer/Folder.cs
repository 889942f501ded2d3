using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// A folder of resources; <see cref="Resource.FolderId"/> is its parent, 0 at the top.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.UserFolder)]
    public class Folder : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.Folder; }
        }

        /// <summary>
        /// The users and user groups that may access the folder.
        /// </summary>
        public List<int> AssignedUsers { get; set; } = new List<int>();

        public override object Clone()
        {
            var clone = (Folder)base.Clone();
            clone.AssignedUsers = new List<int>(AssignedUsers);
            return clone;
        }
    }
}
