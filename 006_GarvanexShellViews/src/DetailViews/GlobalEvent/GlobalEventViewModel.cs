using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
    /// <summary>
    /// The editor of a global event: its details page plus the pages every resource has.
    /// </summary>
    public class GlobalEventViewModel : ResourceViewModel<CentralServer.GlobalEvent>
    {
        public GlobalEventViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
