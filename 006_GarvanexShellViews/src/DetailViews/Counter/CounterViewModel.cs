/*
 * Resource view model for software counters in the counters database, registering one Details
 * page.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Counter
{
    public class CounterViewModel : ResourceViewModel<SoftwareCounter>
    {
        public CounterViewModel() : base(DatabaseType.CS_DIR_COUNTERS)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
