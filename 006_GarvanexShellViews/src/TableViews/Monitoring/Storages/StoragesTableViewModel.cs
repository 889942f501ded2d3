namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    /// <summary>
    /// The storages monitoring table: lists the server's storages, read-only.
    /// </summary>
    public class StoragesTableViewModel : ResourcesTableViewModel<CentralServer.ServerStorage>
    {
        public StoragesTableViewModel() : base(editable: false)
        {
        }
    }
}
