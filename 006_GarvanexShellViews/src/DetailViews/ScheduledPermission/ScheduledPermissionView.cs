using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    /// <summary>
    /// The scheduled permission editor: its details page and the page of the verbs it grants,
    /// then the pages every resource shares.
    /// </summary>
    public class ScheduledPermissionView : CsObjectView
    {
        public ScheduledPermissionView()
        {
            AddDetailsPage(ImageType.ScheduledPermission, () => new ScheduledPermissionDetailView { ViewModel = new ScheduledPermissionDetailViewModel() });
            AddPage(PageViewType.ScheduledPermissionPermissions, ImageType.ManageScheduledPermission, Resources.GarvanexObjectView_GetDefaultViewInfo_Permissions,
                () => new ScheduledPermissionPermissionsView { ViewModel = new ScheduledPermissionPermissionsViewModel() });
            ViewModel = new ScheduledPermissionViewModel();
        }
    }
}
