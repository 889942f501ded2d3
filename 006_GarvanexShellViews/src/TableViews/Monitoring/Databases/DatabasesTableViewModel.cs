namespace Garvanex.Shell.Views.TableViews.Monitoring.Databases
{
    /// <summary>
    /// The databases monitoring table: lists the external databases the servers write to, read-only.
    /// </summary>
    public class DatabasesTableViewModel : ResourcesTableViewModel<CentralServer.ExternalDatabase>
    {
        public DatabasesTableViewModel() : base(editable: false)
        {
        }
    }
}
