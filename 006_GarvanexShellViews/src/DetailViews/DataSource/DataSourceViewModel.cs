using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    /// <summary>
    /// The data source editor: its one details page.
    /// </summary>
    public class DataSourceViewModel : ResourcePagesViewModel<global::CentralServer.DataSource>
    {
        protected override void BeforeLoad()
        {
            // The server and profile boxes show the titles of the cached objects.
            Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.Server, CSObjectTypes.DataSourceProfile }, DatabaseType.Configuration);
        }
    }
}
