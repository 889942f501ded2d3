namespace Garvanex.Shell.Views.TableViews.EventsActions.GlobalEvents
{
    /// <summary>
    /// The global events table: the server's global events.
    /// </summary>
    public class GlobalEventsTableViewModel : ResourcesTableViewModel<CentralServer.GlobalEvent>
    {
    }
}
