/*
 * Builds the read-only servers monitoring rows by reading the servers and then asking the data
 * manager for each server's status.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    /// <summary>
    /// The servers monitoring table: the servers, read-only, each with the status it reports to
    /// the central server.
    /// </summary>
    public class ServersTableViewModel : BaseTableViewModel<ServersTableItem>
    {
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var entitySet = await GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.Server }, cancellationToken);
            if (entitySet == null)
            {
                return null;
            }

            // The servers are copied into a list once, so the status dictionary and the rows are
            // built from the same set.
            var servers = entitySet.GetReadOnlyEntityMap<CentralServer.Server>().Values.ToList();
            // All status calls run inside one DoAsync call, one GetServerStatus per server, keyed
            // by server Id.
            var statuses = await Globals.CurrentSession.DataManager.DoAsync(x => servers.ToDictionary(s => s.Id, s => x.GetServerStatus(s.Id)), cancellationToken);
            // Every lookup finds its key, because the dictionary was built from this same list.
            return new GetDataResponse(servers.Select(x => new ServersTableItem(x, statuses[x.Id])).ToList());
        }

        /// <summary>
        /// Rows are identified by their server's Id.
        /// </summary>
        protected override object GetItemKey(ServersTableItem item)
        {
            return item.CsObject.Id;
        }
    }
}
