/*
 * Checks group membership as the user and group editors save it. AddGroup writes a group through
 * an update request. Each test opens an editor with its page view models set, changes the
 * selection, saves with Close(true), and loads the group again to compare its Members.
 */
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.GenericGroup;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;
using Garvanex.Shell.Views.DetailViews.User;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The membership page of the user editor and the members page of the user group editor,
    /// joined to their editors as the frame joins them.
    /// </summary>
    public class GroupPagesTests : StandInSessionTest
    {
        private UserGroup AddGroup(string title)
        {
            // The id comes from the session's generator. The saved id is read from NewIds, and
            // Single there asserts that exactly one object was created.
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UserGroup { Id = Session.IdGenerator.GetNextId(), Title = title }.ToUpdateRequestObject());
            var result = Session.DataManager.Update(request);
            return Session.DataManager.LoadObjectEx<UserGroup>(result.NewIds.Values.Single());
        }

        [Fact]
        public void ANewUserCreatedFromAGroupJoinsItInTheSameSaveAndLeavesItWhenUnselected()
        {
            var operators = AddGroup("Operators");
            var editor = new UserViewModel();
            editor.SetPageViewModel(PageViewType.Details, new UserDetailViewModel());
            editor.SetPageViewModel(PageViewType.Membership, new MembershipViewModel(editor.CsObjectType));
            // Id 0 makes a new user. The context's ParentGroup makes the membership page preselect
            // that group.
            editor.Open(0, new ResourceContext { ParentGroup = operators });
            var details = editor.GetViewModel<UserDetailViewModel>(PageViewType.Details);
            details.Login = "night shift";
            details.Password = details.Password2 = "pw";
            Assert.Equal(operators.Id, editor.GetViewModel<MembershipViewModel>(PageViewType.Membership).SelectedItems.Single().Id);
            // A single Close(true) saves the user and its membership. Result.Id then holds the new
            // user's id, which is the group's only member.
            editor.Close(true);

            var userId = editor.Result.Id;
            Assert.Equal(new[] { userId }, Session.DataManager.LoadObjectEx<UserGroup>(operators.Id).Members);

            editor = new UserViewModel();
            editor.SetPageViewModel(PageViewType.Details, new UserDetailViewModel());
            editor.SetPageViewModel(PageViewType.Membership, new MembershipViewModel(editor.CsObjectType));
            editor.Open(userId);
            // Unselecting the group and saving removes the user from it, leaving Members empty.
            editor.GetViewModel<MembershipViewModel>(PageViewType.Membership).Unselect(operators.Id);
            editor.Close(true);
            Assert.Empty(Session.DataManager.LoadObjectEx<UserGroup>(operators.Id).Members);
        }

        [Fact]
        public void TheMembersPageOfAGroupOffersTheUsersAndSavesThePickedOnes()
        {
            var group = AddGroup("Supervisors");
            var editor = new GenericGroupViewModel<UserGroup>();
            editor.SetPageViewModel(PageViewType.Members, new MembersViewModel(editor.CsObjectType));
            editor.Open(group.Id);
            var members = editor.GetViewModel<MembersViewModel>(PageViewType.Members);
            // The user list is expected to contain exactly one user titled "admin".
            var admin = members.AvailableItems.Single(x => x.Title == "admin");
            members.Select(admin.Id);
            // Selecting marks the page as changed, so Close(true) saves the members.
            Assert.True(members.IsChanged);
            editor.Close(true);

            Assert.Equal(new[] { admin.Id }, Session.DataManager.LoadObjectEx<UserGroup>(group.Id).Members);
        }
    }
}
