using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    /// <summary>
    /// The data source profile editor: its one details page.
    /// </summary>
    public class DataSourceProfileViewModel : ResourceViewModel<global::CentralServer.DataSourceProfile>
    {
        public DataSourceProfileViewModel()
            : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }

        protected override void BeforeLoad()
        {
            // The database picker lists the cached time-series databases.
            Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.TimeSeriesDatabase }, DatabaseType.Configuration);
        }
    }
}
