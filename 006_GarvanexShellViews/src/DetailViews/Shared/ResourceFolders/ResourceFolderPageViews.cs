/*
 * Page views for the links between resource folders and resources. The relations base lists
 * ResourceFolderRelation items, naming each one by the id on the far side of the link. It wires
 * Add and Delete to the view model's commands, and it passes the edit mode and the editor view
 * model to the editor below. A list selection becomes vm.Current. The resource list base shows a
 * read-only list by title. The derived classes add nothing and only give each page its own type.
 */
using System;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
    /// <summary>
    /// The links of the edited object to folders: a list (showing the other side of each link),
    /// Add and Delete, and the editor of the chosen link below.
    /// </summary>
    public class ResourceFolderRelationsPageViewBase : ListPageView
    {
        private readonly GarvanexSimpleButton _add;
        private readonly GarvanexSimpleButton _delete;
        private readonly ResourceFolderRelationEditorView _editor = new ResourceFolderRelationEditorView { Name = "_editor" };

        public ResourceFolderRelationsPageViewBase()
        {
            _add = AddCommandButton("_add", Properties.Resources.EditorView_AddButtonText_IsNew);
            _delete = AddCommandButton("_delete", Properties.Resources.TableViewModel_DeleteAction_Text);
            AddBelow(_editor);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var vm = (ResourceFolderRelationsPageViewModelBase)ViewModel;
            // The formatter is attached before the data source, so the first rows are already
            // shown by name.
            List.Format += (s, a) => a.Value = GetText(vm, (ResourceFolderRelation)a.ListItem);
            List.DataSource = vm.Items;
            // Setting a data source selects the first row. The selection is cleared here, before
            // the change handler is attached, so loading does not set vm.Current.
            List.SelectedIndex = -1;
            List.SelectedIndexChanged += (s, a) =>
            {
                // The view model is updated only when the list points at a different item, so it
                // is not assigned the item it already holds.
                if (!ReferenceEquals(vm.Current, List.SelectedItem))
                {
                    vm.Current = (ResourceFolderRelation)List.SelectedItem;
                }
            };
            ControlBindings.AddCommandBinding(_add, vm.AddCommand);
            ControlBindings.AddCommandBinding(_delete, vm.DeleteCommand);
            _editor.EditMode = vm.EditMode;
            _editor.ViewModel = vm.Editor;
        }

        /// <summary>
        /// A folder's page names the linked resource; a resource's page names the folder.
        /// </summary>
        private static string GetText(ResourceFolderRelationsPageViewModelBase vm, ResourceFolderRelation item)
        {
            // In Folder mode the page belongs to a folder, so a link shows its ResourceId. Any
            // other mode shows its FolderId.
            var id = vm.EditMode == ResourceFolderRelationEditMode.Folder ? item.ResourceId : item.FolderId;
            return id.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
        }
    }

    public class ResourceFolderRelationPageView : ResourceFolderRelationsPageViewBase
    {
    }

    public class FolderResourceRelationPageView : ResourceFolderRelationsPageViewBase
    {
    }

    /// <summary>
    /// A read-only list of resources by title.
    /// </summary>
    public class ResourceListPageViewBase : ListPageView
    {
        public ResourceListPageViewBase()
        {
            // DisplayMember is set in the constructor, so it is in place before OnLoad binds the
            // items.
            List.DisplayMember = nameof(IResource.Title);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            List.DataSource = ((ResourceListPageViewModelBase)ViewModel).Items;
        }
    }

    public class FolderResourcesPageView : ResourceListPageViewBase
    {
    }

    public class RelatedResourcesPageView : ResourceListPageViewBase
    {
    }
}
