using System;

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
    }
}
