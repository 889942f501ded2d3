namespace Garvanex.Shell.Views.TableViews.Monitoring.UserSessions
{
    /// <summary>
    /// The user sessions monitoring table: lists the sessions open on the server, read-only.
    /// </summary>
    public class UserSessionsTableViewModel : ResourcesTableViewModel<CentralServer.UserSession>
    {
        public UserSessionsTableViewModel() : base(editable: false)
        {
        }
    }
}
