using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Views.TableViews.Monitoring.Storages;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    /// <summary>
    /// The archive statistics monitoring table: the storages the archive is kept in, read-only,
    /// with the archive of the current storage per stream type in <see cref="Entries"/>. No
    /// server status or disk status is read, so a storage's state is unknown.
    /// </summary>
    public class ArchiveStatsTableViewModel : BaseTableViewModel<StoragesTableItem>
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

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var entitySet = await GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.ServerStorage }, cancellationToken);
            if (entitySet == null)
            {
                return null;
            }

            return new GetDataResponse(entitySet.GetReadOnlyEntityMap<ServerStorage>().Values
                .Select(x => new StoragesTableItem(x, null, null, null, false, null)).ToList());
        }

        protected override object GetItemKey(StoragesTableItem item)
        {
            return item.CsObject.Id;
        }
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
