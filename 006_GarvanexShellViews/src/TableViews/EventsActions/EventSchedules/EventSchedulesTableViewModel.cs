namespace Garvanex.Shell.Views.TableViews.EventsActions.EventSchedules
{
    /// <summary>
    /// The event schedules table: the schedules that decide when events are handled.
    /// </summary>
    public class EventSchedulesTableViewModel : ResourcesTableViewModel<CentralServer.EventSchedule>
    {
    }
}
