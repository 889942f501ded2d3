using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    /// <summary>
    /// The data source editor: its one details page.
    /// </summary>
    public class DataSourceViewModel : ResourceViewModel<global::CentralServer.DataSource>
    {
        public DataSourceViewModel()
            : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }

        protected override void BeforeLoad()
        {
            // The server and profile boxes show the titles of the cached objects.
            Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.Server, CSObjectTypes.DataSourceProfile }, DatabaseType.Configuration);
        }
    }
}
