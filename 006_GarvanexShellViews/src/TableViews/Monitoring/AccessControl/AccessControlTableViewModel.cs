namespace Garvanex.Shell.Views.TableViews.Monitoring.AccessControl
{
    /// <summary>
    /// The access control systems monitoring table: lists the server's access control systems, read-only.
    /// </summary>
    public class AccessControlTableViewModel : ResourcesTableViewModel<CentralServer.AccessControlConfig>
    {
        public AccessControlTableViewModel() : base(editable: false)
        {
        }
    }
}
