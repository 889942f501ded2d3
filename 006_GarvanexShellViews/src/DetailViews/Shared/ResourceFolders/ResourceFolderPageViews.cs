using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
    /// <summary>
    /// The links of the edited object to folders: a list (showing the other side of each link),
    /// Add and Delete, and the editor of the chosen link below.
    /// </summary>
    public class ResourceFolderRelationsPageViewBase : DetailPageView
    {
        private readonly ListBox _list = new ListBox { Name = "_list", Dock = DockStyle.Top, Height = 160, IntegralHeight = false, FormattingEnabled = true };
        private readonly FlowLayoutPanel _commands = new FlowLayoutPanel { Name = "_commands", Dock = DockStyle.Top, AutoSize = true };
        private readonly GarvanexSimpleButton _add = new GarvanexSimpleButton { Name = "_add", Text = Properties.Resources.EditorView_AddButtonText_IsNew };
        private readonly GarvanexSimpleButton _delete = new GarvanexSimpleButton { Name = "_delete", Text = Properties.Resources.TableViewModel_DeleteAction_Text };
        private readonly ResourceFolderRelationEditorView _editor = new ResourceFolderRelationEditorView { Name = "_editor", Dock = DockStyle.Top };

        public ResourceFolderRelationsPageViewBase()
        {
            _commands.Controls.Add(_add);
            _commands.Controls.Add(_delete);
            // Docked to the top, the last added control is the topmost.
            Panel.Controls.Add(_editor);
            Panel.Controls.Add(_commands);
            Panel.Controls.Add(_list);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var vm = (ResourceFolderRelationsPageViewModelBase)ViewModel;
            _list.Format += (s, a) => a.Value = GetText(vm, (ResourceFolderRelation)a.ListItem);
            _list.DataSource = vm.Items;
            _list.SelectedIndex = -1;
            _list.SelectedIndexChanged += (s, a) =>
            {
                if (!ReferenceEquals(vm.Current, _list.SelectedItem))
                {
                    vm.Current = (ResourceFolderRelation)_list.SelectedItem;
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
    public class ResourceListPageViewBase : DetailPageView
    {
        private readonly ListBox _list = new ListBox { Name = "_list", Dock = DockStyle.Top, Height = 300, IntegralHeight = false, DisplayMember = nameof(IResource.Title) };

        public ResourceListPageViewBase()
        {
            Panel.Controls.Add(_list);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _list.DataSource = ((ResourceListPageViewModelBase)ViewModel).Items;
        }
    }

    public class FolderResourcesPageView : ResourceListPageViewBase
    {
    }

    public class RelatedResourcesPageView : ResourceListPageViewBase
    {
    }
}
