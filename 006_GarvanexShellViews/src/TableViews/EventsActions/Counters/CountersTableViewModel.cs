namespace Garvanex.Shell.Views.TableViews.EventsActions.Counters
{
    /// <summary>
    /// The counters table: the servers' software counters.
    /// </summary>
    public class CountersTableViewModel : ResourcesTableViewModel<CentralServer.SoftwareCounter>
    {
    }
}
