/*
 * Opens the folder editor through OpenEditor on a new or stored folder, sets the title on the
 * details page, and closes it with accept or cancel. It then reads folders back from the session's
 * data manager and cache. A ResourceContext with a FolderId makes the editor place a new object,
 * folder or user, inside that folder; without one, a new folder goes into the default folder.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Folder;
using Garvanex.Shell.Views.DetailViews.User;
using Xunit;

// The editors and tables reach the server through the shared Globals.CurrentSession, so tests
// that set it must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The folder editor (FolderViewModel with its details page), joined as the frame joins them,
    /// saving to and reading from the server stand-in.
    /// </summary>
    public class FolderEditorTests : StandInSessionTest
    {
        [Fact]
        public void ANewFolderIsSavedInTheDefaultFolderAndObjectsCreatedInItAreStoredInside()
        {
            // Id 0 opens a new folder, with no ResourceContext given.
            var editor = OpenEditor<FolderViewModel, FolderDetailViewModel>(0);
            editor.GetViewModel<FolderDetailViewModel>(PageViewType.Details).Title = "Cameras";
            editor.Close(true);

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<Folder>(editor.Result.Id);
            Assert.Equal("Cameras", stored.Title);
            Assert.Equal(SystemId.DefaultFolderId, stored.FolderId);

            // The context's FolderId puts the new folder under the one just saved.
            var inner = OpenEditor<FolderViewModel, FolderDetailViewModel>(0, new ResourceContext { FolderId = stored.Id });
            inner.GetViewModel<FolderDetailViewModel>(PageViewType.Details).Title = "Entrance";
            inner.Close(true);

            Assert.Equal(stored.Id, Session.DataManager.LoadObjectEx<Folder>(inner.Result.Id).FolderId);
            // GetDescendants over the cached folders finds the new folder below its parent.
            Assert.Contains(inner.Result.Id, Garvanex.Shell.Views.Common.Folders.FolderHelper.GetDescendants(stored.Id, Session.DataReader.Cache.GetReadOnlyEntityMap<Folder>().Values));

            // A user created in the folder (as from the folder's table) is stored in it.
            var user = OpenEditor<UserViewModel, UserDetailViewModel>(0, new ResourceContext { FolderId = inner.Result.Id });
            var details = user.GetViewModel<UserDetailViewModel>(PageViewType.Details);
            details.Login = "entrance guard";
            // Both password fields get the same value, and a login is given, so the user can be
            // saved.
            details.Password = details.Password2 = "pw";
            user.Close(true);
            // The user's FolderId comes from the context, as it does for folders.
            Assert.Equal(inner.Result.Id, Session.DataManager.LoadObjectEx<User>(user.Result.Id).FolderId);
        }

        [Fact]
        public void AnEditIsStoredOnAcceptAndDroppedOnCancel()
        {
            var editor = OpenEditor<FolderViewModel, FolderDetailViewModel>(SystemId.DefaultFolderId);
            var page = editor.GetViewModel<FolderDetailViewModel>(PageViewType.Details);
            // The stored default folder opens with the title Default.
            Assert.Equal("Default", page.Title);
            page.Title = "Renamed";
            // Close(false) drops the edit, so the stored folder keeps its title.
            editor.Close(false);
            Assert.Equal("Default", Session.DataManager.LoadObjectEx<Folder>(SystemId.DefaultFolderId).Title);

            editor = OpenEditor<FolderViewModel, FolderDetailViewModel>(SystemId.DefaultFolderId);
            editor.GetViewModel<FolderDetailViewModel>(PageViewType.Details).Title = "Renamed";
            editor.Close(true);
            Assert.Equal("Renamed", Session.DataManager.LoadObjectEx<Folder>(SystemId.DefaultFolderId).Title);
        }

        [Fact]
        public void ABlankTitleKeepsTheEditorOpenAndStoresNothing()
        {
            var editor = OpenEditor<FolderViewModel, FolderDetailViewModel>(0);
            editor.GetViewModel<FolderDetailViewModel>(PageViewType.Details).Title = "  ";
            var closed = false;
            // Closed is watched to show that the editor stays open when the save is refused.
            editor.Closed += (s, e) => closed = true;
            // A title made only of spaces counts as blank, so the accept is refused.
            editor.Close(true);

            Assert.False(closed);
            Assert.False(editor.Result.IsApplied);
            // Nothing with that title reaches the cache.
            Assert.DoesNotContain(Session.DataReader.Cache.GetReadOnlyEntityMap<Folder>().Values, x => x.Title == "  ");
        }
    }
}
