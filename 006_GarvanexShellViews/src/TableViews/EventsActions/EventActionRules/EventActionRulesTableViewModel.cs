namespace Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules
{
    /// <summary>
    /// The event rules table: the server's event rules.
    /// </summary>
    public class EventActionRulesTableViewModel : ResourcesTableViewModel<CentralServer.EventActionRule>
    {
    }
}
