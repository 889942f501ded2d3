namespace Garvanex.Shell.Views.TableViews.EventsActions.Actions
{
    /// <summary>
    /// The actions table: the server's actions.
    /// </summary>
    public class ActionsTableViewModel : ResourcesTableViewModel<CentralServer.Action>
    {
    }
}
