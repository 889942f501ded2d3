using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.TableViews.Configuration.Recording
{
    /// <summary>
    /// The recording table: the recording configurations, profiles and schedules together; each
    /// type has its own create action, and rows are edited and deleted through their editors.
    /// </summary>
    public class RecordingTableViewModel : ConfigurationResourceTableViewModel<ResourceTableItem>
    {
        private static readonly CSObjectTypes[] ObjectTypes =
        {
            CSObjectTypes.ReadableRecordingConfiguration, CSObjectTypes.RecordingProfile, CSObjectTypes.RecordingSchedule
        };

        public RecordingTableViewModel()
        {
            AddDefaultCreateUserActions(ObjectTypes);
            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var entitySet = await GetServerDataAsync(ObjectTypes, cancellationToken);
            if (entitySet == null)
            {
                return null;
            }

            // The set holds only the three types, so its resources are the table's rows.
            return new GetDataResponse(entitySet.GetReadOnlyEntityMap<Resource>().Values.Select(x => new ResourceTableItem(x)).ToList());
        }
    }
}
