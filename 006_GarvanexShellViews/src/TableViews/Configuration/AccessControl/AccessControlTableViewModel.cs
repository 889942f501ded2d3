namespace Garvanex.Shell.Views.TableViews.Configuration.AccessControl
{
    /// <summary>
    /// The access control systems table: the server's access control systems.
    /// </summary>
    public class AccessControlTableViewModel : ResourcesTableViewModel<CentralServer.AccessControlConfig>
    {
    }
}
