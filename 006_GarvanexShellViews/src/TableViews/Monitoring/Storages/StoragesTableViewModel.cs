using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    /// <summary>
    /// The storages monitoring table: the servers' storages, read-only, each with the status its
    /// server reports and the state of its disks.
    /// </summary>
    public class StoragesTableViewModel : BaseTableViewModel<StoragesTableItem>
    {
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var entitySet = await GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.ServerStorage }, cancellationToken);
            if (entitySet == null)
            {
                return null;
            }

            var storages = entitySet.GetReadOnlyEntityMap<ServerStorage>().Values.ToList();
            // One status read a server, whatever the number of its storages.
            var serverIds = storages.Select(x => x.ServerId).Distinct().ToList();
            var statuses = await Globals.CurrentSession.DataManager.DoAsync(x => serverIds.ToDictionary(id => id, x.GetServerStatus), cancellationToken);
            // The state of each storage's disks, as its server reports it.
            var diskStatuses = await Globals.CurrentSession.DataManager.DoAsync(x => storages.ToDictionary(s => s.Id, s => x.GetRecordingDiskStatus(s.Id)), cancellationToken);
            return new GetDataResponse(storages.Select(x => new StoragesTableItem(x, statuses[x.ServerId], diskStatuses[x.Id], null, false, null)).ToList());
        }

        protected override object GetItemKey(StoragesTableItem item)
        {
            return item.CsObject.Id;
        }
    }
}
