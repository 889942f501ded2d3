namespace Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules
{
    /// <summary>
    /// Renders the event rules table view.
    /// </summary>
    public class EventActionRulesTableView : ResourcesTableView<EventActionRulesTableViewModel>
    {
    }
}
