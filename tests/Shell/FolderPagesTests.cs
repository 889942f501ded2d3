/*
 * Links the admin user into the system folder from the folder editor's linked-resources page, then
 * removes that link from the user's folders page. The folder editor runs in a form behind a
 * ViewWrapper with dialog buttons, so acceptance goes through the wrapper's OK, while the user
 * editor is driven through its view model alone. After each close the test reads
 * ResourceFolderRelation data from the session to see what the server holds.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Folder;
using Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders;
using Garvanex.Shell.Views.DetailViews.User;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The links of resources into folders: the folder editor's linked-resources page, shown in
    /// the editor frame as CsObjectView shows it, and the resource's folders page.
    /// </summary>
    public class FolderPagesTests : StandInSessionTest
    {
        [Fact]
        public void AResourceLinkedOnAFoldersPageIsStoredAndListedOnTheResourcesFoldersPage()
        {
            var view = new BaseObjectView { ViewModel = new FolderViewModel() };
            view.ViewInfos.Add(PageViewType.FolderLinkedResources, new ViewInfo
            {
                Text = "Linked resources",
                Activator = () => new ViewWrapper { View = new FolderResourceRelationPageView { ViewModel = new FolderResourceRelationPageViewModel() } }
            });
            view.CreatePages();
            var viewModel = (FolderViewModel)view.ViewModel;
            // The system folder is opened, and admin is looked up by title in the user cache to
            // serve as the linked resource.
            viewModel.Open(SystemId.SystemFolderId);
            var admin = Session.DataReader.GetCache<User>().Values.Single(x => x.Title == "admin");
            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new Form())
            {
                form.Controls.Add(wrapper);
                form.Show();
                Application.DoEvents();
                ((GarvanexSimpleButton)view.Controls.Find("_add", true).Single()).PerformClick();
                // The resource picker is a dialog: the pick lands in the editor's field.
                var page = viewModel.GetViewModel<FolderResourceRelationPageViewModel>(PageViewType.FolderLinkedResources);
                page.Editor.ResourceId = admin.Id;
                ((GarvanexCheckBox)view.Controls.Find("_editable", true).Single()).Edit.EditValue = true;
                ((GarvanexSimpleButton)view.Controls.Find("_apply", true).Single()).PerformClick();
                // Apply moves the edited link into the page's list, which then shows the resource
                // by its title.
                Assert.Equal("admin", ((ListBox)view.Controls.Find("_list", true).Single()).Text);
                ((Button)wrapper.AcceptButton).PerformClick();
            }

            Assert.True(viewModel.Result.IsApplied);
            // Exactly one relation exists, pairing admin with the system folder and carrying the
            // editable flag set on the page.
            var stored = Assert.Single(Session.DataReader.GetData<ResourceFolderRelation>().Values);
            Assert.Equal(new[] { admin.Id, SystemId.SystemFolderId }, new[] { stored.ResourceId, stored.FolderId });
            Assert.True(stored.IsEditable);
            // The tables' folders column names the folder the user is linked into beside its own.
            Assert.Contains("System", admin.Id.FormatWith(Globals.Formatters.ResourceFolderRelationsFormatter));

            // The user's own folders page lists the link; removing it there deletes it.
            var user = new UserViewModel();
            // The folders page is set with SetPageViewModel before Open, so it is in place when
            // the user is loaded.
            user.SetPageViewModel(PageViewType.ResourceFolders, new ResourceFolderRelationPageViewModel());
            user.Open(admin.Id);
            var folders = user.GetViewModel<ResourceFolderRelationPageViewModel>(PageViewType.ResourceFolders);
            // DeleteCommand acts on the current item; the deletion is checked only after
            // Close(true) applies the editor.
            folders.Current = Assert.Single(folders.Items, x => x.FolderId == SystemId.SystemFolderId);
            folders.DeleteCommand.Execute(null);
            user.Close(true);
            Assert.Empty(Session.DataReader.GetData<ResourceFolderRelation>().Values);
        }
    }
}
