using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.GeoMap;
using Garvanex.Shell.Views.DetailViews.Map.Data;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    /// <summary>
    /// Makes the scene of a geo map, with the attribution of the editor's tile source, and the
    /// items the editor places on it.
    /// </summary>
    public class GarvanexGeoMapDataFactory : IMapDataFactory
    {
        private readonly GeoMapMapEditorController _controller;

        public GarvanexGeoMapDataFactory(GeoMapMapEditorController controller)
        {
            _controller = controller;
        }

        public MapData CreateMapData()
        {
            // Tiles and so their credit are shown only when the server names a tile source.
            return new GarvanexGeoMapData
            {
                Attribution = string.IsNullOrEmpty(_controller.OsmData.BaseUrl) ? null : new Attribution { Title = _controller.OsmData.BaseUrl, Link = _controller.OsmData.BaseUrl },
            };
        }

        public D2D.Maps.MapItem CreateMapItem(MapData data, MapItemType type)
        {
            return GarvanexImageMapDataFactory.CreateMarker(((GarvanexGeoMapData)data).Map, data, type);
        }
    }
}
