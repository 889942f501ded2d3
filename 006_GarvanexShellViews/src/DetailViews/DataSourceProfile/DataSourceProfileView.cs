using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    /// <summary>
    /// The data source profile editor with its details page.
    /// </summary>
    public class DataSourceProfileView : CsObjectView
    {
        public DataSourceProfileView()
        {
            AddDetailsPage(ImageType.DataSourceProfile, () => new DataSourceProfileDetailView { ViewModel = new DataSourceProfileDetailViewModel(), Margin = new Padding(0) });
            ViewModel = new DataSourceProfileViewModel();
        }
    }
}
