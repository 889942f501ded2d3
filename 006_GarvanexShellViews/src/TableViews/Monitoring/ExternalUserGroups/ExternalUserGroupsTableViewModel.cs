namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalUserGroups
{
    /// <summary>
    /// The external user groups monitoring table: lists the server's external user groups, read-only.
    /// </summary>
    public class ExternalUserGroupsTableViewModel : ResourcesTableViewModel<CentralServer.UserGroupLdap>
    {
        public ExternalUserGroupsTableViewModel() : base(editable: false)
        {
        }
    }
}
