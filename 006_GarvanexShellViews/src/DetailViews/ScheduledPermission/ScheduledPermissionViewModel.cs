using System;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    /// <summary>
    /// The editor of a scheduled permission: its details page and the page of the verbs it grants.
    /// </summary>
    public class ScheduledPermissionViewModel : ResourcePagesViewModel<CentralServer.ScheduledPermission>
    {
        public ScheduledPermissionViewModel() : base(PageViewType.ScheduledPermissionPermissions)
        {
        }

        public ScheduledPermissionDetailViewModel Details => (ScheduledPermissionDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;

        /// <summary>
        /// A new permission runs from now for a day.
        /// </summary>
        protected override CentralServer.ScheduledPermission GetNewItem()
        {
            var permission = base.GetNewItem();
            permission.StartTime = DateTime.Now;
            permission.EndTime = permission.StartTime.AddDays(1);
            return permission;
        }
    }
}
