namespace Garvanex.Shell.Views.TableViews.Configuration.UserButtons
{
    /// <summary>
    /// The user buttons table: the server's user buttons.
    /// </summary>
    public class UserButtonsTableViewModel : ResourcesTableViewModel<CentralServer.UserButton>
    {
    }
}
