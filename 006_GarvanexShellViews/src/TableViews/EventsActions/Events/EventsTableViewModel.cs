namespace Garvanex.Shell.Views.TableViews.EventsActions.Events
{
    /// <summary>
    /// The events table: the server's events.
    /// </summary>
    public class EventsTableViewModel : ResourcesTableViewModel<CentralServer.Event>
    {
    }
}
