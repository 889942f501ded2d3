namespace Garvanex.Shell.Views.TableViews.Configuration.AccessControl
{
    /// <summary>
    /// Renders the access control systems table view.
    /// </summary>
    public class AccessControlTableView : ResourcesTableView<AccessControlTableViewModel>
    {
    }
}
