using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalUserGroups
{
    /// <summary>
    /// The external user groups monitoring table: lists the groups of the directory service the
    /// server reaches, read-only.
    /// </summary>
    public class ExternalUserGroupsTableViewModel : BaseTableViewModel<ExternalUserGroup>
    {
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            return new GetDataResponse(await Globals.CurrentSession.DataManager.DoAsync(x => x.GetExternalUserGroups(), cancellationToken));
        }
    }
}
