using System.Collections.Generic;
using CentralServer;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.GeoMap;
using Garvanex.Infrastructure.Serialization;
using Garvanex.Maps.GeoMap;
using Garvanex.Shell.Views.DetailViews.Map.Data;

namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    /// <summary>
    /// The scene of a geo map being edited: its home position from the map's UI data and an item
    /// for each of the map's items.
    /// </summary>
    public class GarvanexGeoMapData : GeoMapData, IGarvanexMapObject
    {
        public GarvanexGeoMapData()
        {
        }

        public GarvanexGeoMapData(GarvanexGeoMapData other)
            : base(other)
        {
            Map = other.Map;
        }

        public CentralServer.Map Map { get; private set; }

        public ICSObject CSObject => Map;

        public static GarvanexGeoMapData Create(GarvanexGeoMapDataFactory factory, CentralServer.GeoMap map, IEnumerable<CentralServer.MapItem> mapItems)
        {
            var data = (GarvanexGeoMapData)factory.CreateMapData();
            data.Map = map;
            GeoMapUiData uiData;
            if (map.UIData.TryDeserializeXml(out uiData))
            {
                data.HomePosition = uiData.HomePosition;
                data.LockPosition = uiData.LockPosition;
            }

            foreach (CentralServer.MapItem mapItem in mapItems)
            {
                data.Items.Add(GarvanexGeoMapDataFactory.CreateItem(data, mapItem));
            }

            return data;
        }

        /// <summary>
        /// Writes the home position into the map's UI data.
        /// </summary>
        public void UpdateCSObject(MapData scene)
        {
            Map.UIData = new GeoMapUiData { HomePosition = HomePosition, LockPosition = LockPosition }.SerializeXml();
        }

        public override object Clone()
        {
            return new GarvanexGeoMapData(this);
        }
    }
}
