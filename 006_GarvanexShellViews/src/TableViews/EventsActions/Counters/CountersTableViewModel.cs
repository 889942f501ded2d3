namespace Garvanex.Shell.Views.TableViews.EventsActions.Counters
{
    /// <summary>
    /// The counters table: the servers' software counters, in the counters' database where their
    /// editor (CounterViewModel) saves them.
    /// </summary>
    public class CountersTableViewModel : ResourcesTableViewModel<CentralServer.SoftwareCounter>
    {
        public CountersTableViewModel()
        {
            DatabaseType = CentralServer.DatabaseType.CS_DIR_COUNTERS;
        }
    }
}
