namespace Garvanex.Shell.Views.TableViews.Configuration.ScheduledPermissions
{
    /// <summary>
    /// Renders the scheduled permissions table view.
    /// </summary>
    public class ScheduledPermissionsTableView : ResourcesTableView<ScheduledPermissionsTableViewModel>
    {
    }
}
