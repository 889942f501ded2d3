namespace Garvanex.Shell.Views.TableViews.Configuration.ScheduledPermissions
{
    /// <summary>
    /// The scheduled permissions table: the permissions granted for a period.
    /// </summary>
    public class ScheduledPermissionsTableViewModel : ResourcesTableViewModel<CentralServer.ScheduledPermission>
    {
    }
}
