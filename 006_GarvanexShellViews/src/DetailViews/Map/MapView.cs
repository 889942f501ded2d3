using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Map
{
    /// <summary>
    /// The image map editor: the map's details page; the marking page and the pages every
    /// resource shares come from the frame.
    /// </summary>
    public class MapView : CsObjectView
    {
        public MapView()
        {
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.MapView_Text,
                Image = ImageHelper.GetImage16(ImageType.Map),
                Activator = () => new ViewWrapper
                {
                    View = new MapDetailView { ViewModel = new MapDetailViewModel() },
                    Caption = Resources.MapView_Caption
                }
            });
            ViewModel = new MapViewModel();
        }
    }
}
