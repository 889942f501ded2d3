namespace Garvanex.Shell.Views.TableViews.EventsActions.EventConditions
{
    /// <summary>
    /// The event conditions table: the server's event conditions.
    /// </summary>
    public class EventConditionsTableViewModel : ResourcesTableViewModel<CentralServer.EventCondition>
    {
    }
}
