using CentralServer;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// A table row that shows one resource: its icon, title, kind and folder.
    /// </summary>
    public class ResourceTableItem
    {
        public ResourceTableItem(IResource resource)
        {
            Resource = resource;
        }

        public IResource Resource { get; }

        public int Id => Resource.Id;

        public string Title => Resource.GetTitle();

        public ResourceType ItemType => Resource.Type;

        public ImageType ImageType => Resource.ObjectType.GetCsObjectInfo().ImageType;

        public int FolderId => Resource.FolderId;

        public bool IsSystemObject => Resource.IsSystemObject;
    }

    /// <summary>
    /// What a table is opened on: the group whose members it lists, if any.
    /// </summary>
    public class TableViewContext
    {
        public IResource ParentGroup { get; set; }
    }
}
