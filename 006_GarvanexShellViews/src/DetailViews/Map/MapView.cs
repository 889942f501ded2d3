using Garvanex.Shell.Properties;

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
            AddPage(PageViewType.Details, ImageType.Map, Resources.MapView_Text,
                () => new MapDetailView { ViewModel = new MapDetailViewModel() }, Resources.MapView_Caption);
            ViewModel = new MapViewModel();
        }
    }
}
