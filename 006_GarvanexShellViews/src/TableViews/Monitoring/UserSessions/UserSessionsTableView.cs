namespace Garvanex.Shell.Views.TableViews.Monitoring.UserSessions
{
    /// <summary>
    /// Renders the user sessions monitoring table view.
    /// </summary>
    public class UserSessionsTableView : ResourcesTableView<UserSessionsTableViewModel>
    {
    }
}
