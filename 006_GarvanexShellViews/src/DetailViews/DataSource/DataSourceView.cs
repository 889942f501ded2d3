using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    /// <summary>
    /// The data source editor with its details page.
    /// </summary>
    public class DataSourceView : CsObjectView
    {
        public DataSourceView()
        {
            AddDetailsPage(ImageType.DataSource, () => new DataSourceDetailView { ViewModel = new DataSourceDetailViewModel(), Margin = new Padding(0) });
            ViewModel = new DataSourceViewModel();
        }
    }
}
