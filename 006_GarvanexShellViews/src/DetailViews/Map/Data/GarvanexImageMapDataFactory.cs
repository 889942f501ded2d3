using Garvanex.D2D.Maps;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
    /// <summary>
    /// Makes the scene of an image map and the items the editor places on it: a new server map
    /// item with a temporary id, on the scene's map.
    /// </summary>
    public class GarvanexImageMapDataFactory : IMapDataFactory
    {
        public MapData CreateMapData()
        {
            return new GarvanexImageMapData();
        }

        public D2D.Maps.MapItem CreateMapItem(MapData data, MapItemType type)
        {
            return CreateMarker(((GarvanexImageMapData)data).Map, data, type);
        }

        /// <summary>
        /// A marker of a new server item of the type on the map.
        /// </summary>
        internal static GarvanexMapMarker CreateMarker(CentralServer.Map map, MapData data, MapItemType type)
        {
            var marker = new GarvanexMapMarker(NewMapItem(map, type));
            marker.Initialize(data);
            return marker;
        }

        /// <summary>
        /// A new server item of the type on the map, with a temporary id.
        /// </summary>
        internal static CentralServer.MapItem NewMapItem(CentralServer.Map map, MapItemType type)
        {
            return new CentralServer.MapItem
            {
                Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                ResourceId = map.Id,
                Type = (int)type,
            };
        }
    }
}
