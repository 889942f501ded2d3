using System.Windows.Forms;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    /// <summary>
    /// The data source profile editor with its details page.
    /// </summary>
    public class DataSourceProfileView : CsObjectView
    {
        public DataSourceProfileView()
        {
            Name = "DataSourceProfileView";
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.DataSourceProfile),
                Activator = () => new ViewWrapper
                {
                    View = new DataSourceProfileDetailView { ViewModel = new DataSourceProfileDetailViewModel(), Margin = new Padding(0) },
                    Caption = Resources.Caption_Details,
                },
            });
            ViewModel = new DataSourceProfileViewModel();
        }
    }
}
