namespace Garvanex.Shell.Views.TableViews.Monitoring.AccessControl
{
    /// <summary>
    /// Renders the access control systems monitoring table view.
    /// </summary>
    public class AccessControlTableView : ResourcesTableView<AccessControlTableViewModel>
    {
    }
}
