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

        /// <summary>
        /// The resource's title; a rule, which has none, is named as the rules wizard names it.
        /// </summary>
        public string Title => Resource is EventActionRule rule ? CsObjectHelpers.GetRuleDisplayString(rule) : Resource.Title;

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
