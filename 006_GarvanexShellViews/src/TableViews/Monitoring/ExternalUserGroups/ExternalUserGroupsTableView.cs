namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalUserGroups
{
    /// <summary>
    /// Renders the external user groups table view.
    /// </summary>
    public class ExternalUserGroupsTableView : ResourcesTableView<ExternalUserGroupsTableViewModel>
    {
    }
}
