namespace Garvanex.Shell.Views.TableViews.EventsActions.EventConditions
{
    /// <summary>
    /// Renders the event conditions table view.
    /// </summary>
    public class EventConditionsTableView : ResourcesTableView<EventConditionsTableViewModel>
    {
    }
}
