namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    /// <summary>
    /// The archive statistics monitoring table: lists the storages the archive is kept in,
    /// read-only.
    /// </summary>
    public class ArchiveStatsTableViewModel : ResourcesTableViewModel<CentralServer.ServerStorage>
    {
        public ArchiveStatsTableViewModel() : base(editable: false)
        {
        }
    }
}
