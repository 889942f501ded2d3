using System.Windows.Forms;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    /// <summary>
    /// The data source editor with its details page.
    /// </summary>
    public class DataSourceView : CsObjectView
    {
        public DataSourceView()
        {
            Name = "DataSourceView";
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.DataSource),
                Activator = () => new ViewWrapper
                {
                    View = new DataSourceDetailView { ViewModel = new DataSourceDetailViewModel(), Margin = new Padding(0) },
                    Caption = Resources.Caption_Details,
                },
            });
            ViewModel = new DataSourceViewModel();
        }
    }
}
