using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Views.TableViews.Monitoring.Storages;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    /// <summary>
    /// The archive statistics monitoring table: the storages the archive is kept in, read-only,
    /// with the archive of the current storage per stream type in <see cref="Entries"/>. Its rows
    /// are the storages table's.
    /// </summary>
    public class ArchiveStatsTableViewModel : StoragesTableViewModel
    {
        public ArchiveStatsTableViewModel()
        {
            CurrentChanged += (sender, e) =>
            {
                Entries.Storage = Current;
                Entries.RefreshAsync();
            };
        }

        /// <summary>
        /// The rows of the current storage's archive, one a stream type.
        /// </summary>
        public ArchiveStatsEntriesViewModel Entries { get; } = new ArchiveStatsEntriesViewModel();
    }

    /// <summary>
    /// The archive of one storage per stream type.
    /// </summary>
    public class ArchiveStatsEntriesViewModel : BaseTableViewModel<ArchiveStatsEntryGridItem>
    {
        public StoragesTableItem Storage { get; set; }

        protected override Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var data = Storage?.StorageData.Values ?? Enumerable.Empty<CentralServer.ArchiveStatistic.AggregatedStorageData>();
            return Task.FromResult(new GetDataResponse(data.OrderBy(x => x.StreamType).Select(x => new ArchiveStatsEntryGridItem(x)).ToList()));
        }
    }
}
