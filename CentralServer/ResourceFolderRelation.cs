using System;

namespace CentralServer
{
    /// <summary>
    /// A resource linked into a folder besides its own (<see cref="Resource.FolderId"/>): what the
    /// folder's users may do with it, there and in the folders below.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ResourceFolderRelation)]
    public class ResourceFolderRelation : CSObject, IResourceOwned
    {
        public int ResourceId { get; set; }

        public int FolderId { get; set; }

        public bool IsEditable { get; set; }

        public bool IsVisibleToSubfolders { get; set; }

        public bool IsEditableToSubfolders { get; set; }
    }
}
