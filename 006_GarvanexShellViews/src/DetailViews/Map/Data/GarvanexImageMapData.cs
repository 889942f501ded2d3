using System.Collections.Generic;
using System.Drawing;
using CentralServer;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.ImageMap;
using Garvanex.Infrastructure.Serialization;
using Garvanex.Maps.ImageMap;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
    /// <summary>
    /// The scene of an image map being edited: its size from the map's UI data and a marker for
    /// each of the map's items.
    /// </summary>
    public class GarvanexImageMapData : ImageMapData, IGarvanexMapObject
    {
        public GarvanexImageMapData()
        {
        }

        public GarvanexImageMapData(GarvanexImageMapData other)
            : base(other)
        {
            Map = other.Map;
        }

        public CentralServer.Map Map { get; private set; }

        public ICSObject CSObject => Map;

        /// <summary>
        /// The scene of the map with a marker for each of its items. A map saved without UI data
        /// takes its background image's size.
        /// </summary>
        public static GarvanexImageMapData Create(GarvanexImageMapDataFactory factory, CentralServer.Map map, IEnumerable<CentralServer.MapItem> mapItems)
        {
            var data = (GarvanexImageMapData)factory.CreateMapData();
            data.Map = map;
            CsMapUiData uiData;
            if (map.UIData.TryDeserializeXml(out uiData))
            {
                data.Size = new System.Windows.Size(uiData.Size.Width, uiData.Size.Height);
            }
            else if (map.ImageData != null && map.ImageData.Length > 0)
            {
                using (var stream = new System.IO.MemoryStream(map.ImageData))
                using (Image image = Image.FromStream(stream))
                {
                    data.Size = new System.Windows.Size(image.Width, image.Height);
                }
            }

            GarvanexMapMarker.AddMarkers(data, mapItems);

            return data;
        }

        /// <summary>
        /// Writes the scene's size into the map's UI data; the background fills the map.
        /// </summary>
        public void UpdateCSObject(MapData scene)
        {
            Map.UIData = new CsMapUiData
            {
                Size = new SizeF((float)Size.Width, (float)Size.Height),
                RelativeImageLocation = new PointF(0, 0),
                RelativeImageSize = new SizeF(1, 1),
            }.SerializeXml();
        }

        public override object Clone()
        {
            return new GarvanexImageMapData(this);
        }
    }
}
