using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.GeoMap;
using Garvanex.Shell.Views.DetailViews.Map.Data;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    /// <summary>
    /// Makes the scene of a geo map, with the attribution of the editor's tile source, and the
    /// items the editor places on it (zones and access-control icons of their own kind).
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
            return CreateItem(data, GarvanexImageMapDataFactory.NewMapItem(((GarvanexGeoMapData)data).Map, type));
        }

        /// <summary>
        /// The scene item of a server map item, for the scene it goes into: a zone, an
        /// access-control icon, else a marker.
        /// </summary>
        internal static D2D.Maps.MapItem CreateItem(MapData data, CentralServer.MapItem mapItem)
        {
            switch ((MapItemType)mapItem.Type)
            {
                case MapItemType.ZONE:
                    var zone = new GarvanexZone();
                    zone.Initialize(data, mapItem);
                    return zone;
                case MapItemType.ACCESS_CONTROL_MAP_ICON_ITEM:
                    var icon = new GarvanexAccessControlMapIconItem();
                    icon.Initialize(data, mapItem);
                    return icon;
                default:
                    var marker = new GarvanexMapMarker(mapItem);
                    marker.Initialize(data);
                    return marker;
            }
        }
    }
}
