using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    /// <summary>
    /// The data source profile editor: its one details page.
    /// </summary>
    public class DataSourceProfileViewModel : ResourcePagesViewModel<global::CentralServer.DataSourceProfile>
    {
        protected override void BeforeLoad()
        {
            // The database picker lists the cached time-series databases.
            Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.TimeSeriesDatabase }, DatabaseType.Configuration);
        }
    }
}
