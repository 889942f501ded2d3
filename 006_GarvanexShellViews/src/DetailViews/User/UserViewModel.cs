using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.User
{
    /// <summary>
    /// The editor of a user account: the account's details page plus the pages every resource has.
    /// </summary>
    public class UserViewModel : ResourcePagesViewModel<CentralServer.User>
    {
        /// <summary>
        /// A new account can log in until an administrator disables it.
        /// </summary>
        protected override CentralServer.User GetNewItem()
        {
            var user = base.GetNewItem();
            user.Enabled = true;
            user.UserType = UserTypeManaged.Operator;
            return user;
        }
    }
}
