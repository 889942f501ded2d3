namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// The permissions users and user groups hold on the edited resource: one row per recipient.
    /// </summary>
    public class ResourcesUsersViewModel : ResourcePermissionsViewModel
    {
        protected override bool IsRecipientEdited => false;
    }
}
