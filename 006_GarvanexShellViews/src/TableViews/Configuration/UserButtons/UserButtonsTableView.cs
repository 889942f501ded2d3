namespace Garvanex.Shell.Views.TableViews.Configuration.UserButtons
{
    /// <summary>
    /// Renders the user buttons table view.
    /// </summary>
    public class UserButtonsTableView : ResourcesTableView<UserButtonsTableViewModel>
    {
    }
}
