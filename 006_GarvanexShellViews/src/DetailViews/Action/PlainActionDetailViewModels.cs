using CentralServer;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>View model of the channel action's page: the base's type, title and target.</summary>
    public class ChannelActionDetailViewModel : ActionDetailViewModel
    {
        public ChannelActionDetailViewModel()
            : base(ActionTypes.ChannelAction)
        {
        }
    }

    /// <summary>View model of the export-snapshot action's page: the base's type, title and target.</summary>
    public class ExportSnapshotActionDetailViewModel : ActionDetailViewModel
    {
        public ExportSnapshotActionDetailViewModel()
            : base(ActionTypes.ExportSnapshotAction)
        {
        }
    }
}
