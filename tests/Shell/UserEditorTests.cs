/*
 * Opens the user editor through OpenEditor, with id 0 for a new user or the admin's id for an
 * existing one, then sets fields on its details page. Close(true) saves and Close(false) cancels.
 * Results are checked through editor.Result, through the User loaded from the data manager, and by
 * opening a new session with the login, which shows that the password works for log-in.
 */
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.User;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The user editor (UserViewModel with its details page), joined as the frame joins them,
    /// against the server stand-in.
    /// </summary>
    public class UserEditorTests : StandInSessionTest
    {
        [Fact]
        public void ANewUserIsStoredAndCanLogInWithThePasswordGiven()
        {
            var editor = OpenEditor<UserViewModel, UserDetailViewModel>(0);
            var page = editor.GetViewModel<UserDetailViewModel>(PageViewType.Details);
            page.Login = "operator1";
            page.Fullname = "First Operator";
            // Both password fields are given the same value. The next two tests leave them empty
            // or make them differ.
            page.Password = page.Password2 = "secret";
            // Close(true) saves because the page validates; the stored user comes out enabled.
            editor.Close(true);

            var stored = Session.DataManager.LoadObjectEx<User>(editor.Result.Id);
            Assert.Equal("First Operator", stored.FullName);
            Assert.True(stored.Enabled);
            // A new connection to the same host logs in as the new user with the given password.
            Assert.Equal("operator1", GarvanexSession.Open(new GarvanexConnection(Host, "operator1", "secret")).User.Title);
        }

        [Fact]
        public void ANewUserWithoutPasswordIsNotSaved()
        {
            var editor = OpenEditor<UserViewModel, UserDetailViewModel>(0);
            editor.GetViewModel<UserDetailViewModel>(PageViewType.Details).Login = "nopassword";
            // With no password, a new user fails validation, so Close(true) applies nothing and no
            // such user reaches the cache.
            editor.Close(true);

            Assert.False(editor.Result.IsApplied);
            Assert.DoesNotContain(Session.DataReader.Cache.GetReadOnlyEntityMap<User>().Values, x => x.Title == "nopassword");
        }

        [Fact]
        public void TwoPasswordsThatDifferAreRefusedWithAMessage()
        {
            var editor = OpenEditor<UserViewModel, UserDetailViewModel>(0);
            var page = editor.GetViewModel<UserDetailViewModel>(PageViewType.Details);
            page.Login = "typo";
            page.Password = "secret";
            page.Password2 = "secert";
            editor.Close(true);

            Assert.False(editor.Result.IsApplied);
            // The mismatch is reported on Password2, the confirming field, with the resource's
            // message.
            Assert.Equal(Garvanex.Shell.Properties.Resources.UserEditorViewModel_PasswordsDiffer_Error, ErrorOf(page, nameof(page.Password2)));
        }

        [Fact]
        public void AnEditThenCancelLeavesTheUserUnchangedAndItsPasswordKept()
        {
            var admin = Session.DataReader.Cache.GetReadOnlyEntityMap<User>().Values.Single(x => x.Title == "admin");
            var editor = OpenEditor<UserViewModel, UserDetailViewModel>(admin.Id);
            var page = editor.GetViewModel<UserDetailViewModel>(PageViewType.Details);
            page.Fullname = "Changed";
            // Closing without saving drops the changed full name.
            editor.Close(false);
            Assert.Equal(admin.FullName, Session.DataManager.LoadObjectEx<User>(admin.Id).FullName);

            // Saving other fields leaves the password alone.
            editor = OpenEditor<UserViewModel, UserDetailViewModel>(admin.Id);
            // Only the e-mail changes. Logging in as admin afterwards with its existing password
            // shows that saving other fields does not reset the password.
            editor.GetViewModel<UserDetailViewModel>(PageViewType.Details).Email = "admin@example.org";
            editor.Close(true);
            Assert.Equal("admin@example.org", Session.DataManager.LoadObjectEx<User>(admin.Id).EMail);
            Assert.NotNull(GarvanexSession.Open(new GarvanexConnection(Host, "admin", "garvanex")));
        }

        [Fact]
        public void PasswordChangeFlagsExcludeEachOtherAndCannotChangeNeedsANeverExpiringPassword()
        {
            var admin = Session.DataReader.Cache.GetReadOnlyEntityMap<User>().Values.Single(x => x.Title == "admin");
            var editor = OpenEditor<UserViewModel, UserDetailViewModel>(admin.Id);
            var page = editor.GetViewModel<UserDetailViewModel>(PageViewType.Details);
            page.PasswordNeverExpires = true;
            page.UserCannotChangePassword = true;
            // Must-change and cannot-change clear each other, so the last one set wins.
            page.UserMustChangePassword = true;
            Assert.False(page.UserCannotChangePassword);

            page.UserCannotChangePassword = true;
            Assert.False(page.UserMustChangePassword);
            // Turning off never-expires also clears cannot-change, which is allowed only with a
            // password that never expires.
            page.PasswordNeverExpires = false;
            Assert.False(page.UserCannotChangePassword);

            page.UserMustChangePassword = true;
            // At this point must-change is on and cannot-change is off, and the stored user is
            // checked for exactly that.
            editor.Close(true);
            var stored = Session.DataManager.LoadObjectEx<User>(admin.Id);
            Assert.True(stored.UserMustChangePassword);
            Assert.False(stored.UserCannotChangePassword);
        }
    }
}
