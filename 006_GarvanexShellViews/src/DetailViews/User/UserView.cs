namespace Garvanex.Shell.Views.DetailViews.User
{
    /// <summary>
    /// The user editor: the account's details page, then the pages every resource shares.
    /// </summary>
    public class UserView : CsObjectView
    {
        public UserView()
        {
            AddDetailsPage(ImageType.ClipboardText, () => new UserDetailView { ViewModel = new UserDetailViewModel() });
            ViewModel = new UserViewModel();
        }
    }
}
