using System;
using Garvanex.Infrastructure.Serialization;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// A zone: an area filled in its colour.
    /// </summary>
    public class Zone : MapItem
    {
        public Zone()
        {
            Color = new SharpDX.Color(0, 128, 255, 80);
        }

        public Zone(Zone other)
            : base(other)
        {
            Color = other.Color;
            UseIndicatorColor = other.UseIndicatorColor;
        }

        public SharpDX.Color Color { get; set; }

        /// <summary>
        /// True when the zone takes the colour of its second linked resource.
        /// </summary>
        public bool UseIndicatorColor { get; set; }

        /// <summary>
        /// The zone's stored form: its place, its title (which the user may have set) and whether
        /// it takes its indicator's colour.
        /// </summary>
        public override string GetUiData(MapData scene)
        {
            return new ZoneUiData { X = Location.X, Y = Location.Y, Title = Title, UseIndicatorColor = UseIndicatorColor }.SerializeXml();
        }

        /// <summary>
        /// Applies the stored form; a form holding only a place (an item's) sets only the place.
        /// </summary>
        public override bool SetUiData(MapData scene, string uiData)
        {
            ZoneUiData data;
            if (!uiData.TryDeserializeXml(out data))
            {
                return base.SetUiData(scene, uiData);
            }

            Location = new System.Windows.Point(data.X, data.Y);
            if (data.Title != null)
            {
                Title = data.Title;
            }

            UseIndicatorColor = data.UseIndicatorColor;
            return true;
        }

        public override object Clone()
        {
            return new Zone(this);
        }
    }

    /// <summary>
    /// The XML form of a zone on its map.
    /// </summary>
    [Serializable]
    public class ZoneUiData : MapItemUiData
    {
        public string Title { get; set; }

        public bool UseIndicatorColor { get; set; }
    }
}
