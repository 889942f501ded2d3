
namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    /// <summary>
    /// The time-series database editor: its details, its schema and its configuration JSON.
    /// </summary>
    public class TimeSeriesDatabaseViewModel : ResourceViewModel<global::CentralServer.TimeSeriesDatabase>
    {
        public TimeSeriesDatabaseViewModel()
            : base(global::CentralServer.DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.TimeSeriesDatabaseConfiguration));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.TimeSeriesDatabaseTemp));
        }
    }
}
