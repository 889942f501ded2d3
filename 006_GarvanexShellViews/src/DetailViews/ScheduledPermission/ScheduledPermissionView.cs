using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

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
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.ScheduledPermission),
                Activator = () => new ViewWrapper
                {
                    View = new ScheduledPermissionDetailView { ViewModel = new ScheduledPermissionDetailViewModel() },
                    Caption = Resources.Caption_Details
                }
            });
            ViewInfos.Add(PageViewType.ScheduledPermissionPermissions, new ViewInfo
            {
                Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Permissions,
                Image = ImageHelper.GetImage16(ImageType.ManageScheduledPermission),
                Activator = () => new ViewWrapper
                {
                    View = new ScheduledPermissionPermissionsView { ViewModel = new ScheduledPermissionPermissionsViewModel() },
                    Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_Permissions
                }
            });
            ViewModel = new ScheduledPermissionViewModel();
        }
    }
}
