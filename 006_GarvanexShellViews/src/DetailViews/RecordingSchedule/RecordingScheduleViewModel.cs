/*
 * View model for RecordingSchedule objects in the configuration database, exposing one Details
 * page.
 */
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Annotations;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    public class RecordingScheduleViewModel : ResourceViewModel<CentralServer.RecordingSchedule>
    {
        public RecordingScheduleViewModel()
            : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
        protected override void  BeforeLoad()
        {
              // Before each load, refreshes resource groups and resources from the configuration
              // database in the session's data reader.
              Globals.CurrentSession.DataReader.Refresh(new CSObjectTypes[] { CSObjectTypes.NIObjTyp_ResourceGroup, CSObjectTypes.NIObjTyp_Resource }, DatabaseType.Configuration);
        }
    }
}
