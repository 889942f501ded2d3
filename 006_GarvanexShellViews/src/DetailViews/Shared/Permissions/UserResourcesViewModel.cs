namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// The permissions of the edited user or user group: one row per resource it holds verbs on.
    /// </summary>
    public class UserResourcesViewModel : ResourcePermissionsViewModel
    {
        protected override bool IsRecipientEdited => true;
    }
}
