using System.Windows;
using Garvanex.Infrastructure.Ui;

namespace Garvanex.D2D.Maps.GeoMap
{
    /// <summary>
    /// A map of the earth: the scene is the Web-Mercator world in <see cref="Bounds"/>, seen
    /// around a centre at a zoom level (a tile of 256 pixels per world at level 0).
    /// </summary>
    public abstract class GeoMapData : MapData
    {
        protected GeoMapData()
        {
            Bounds = new Rect(0, 0, 1, 1);
            RelativeZoom = 1;
        }

        protected GeoMapData(GeoMapData other)
            : base(other)
        {
            Bounds = other.Bounds;
            HomePosition = other.HomePosition;
            LockPosition = other.LockPosition;
            CenterCoordinate = other.CenterCoordinate;
            ZoomLevel = other.ZoomLevel;
            RelativeZoom = other.RelativeZoom;
            Attribution = other.Attribution;
        }

        public override Rect Bounds { get; }

        /// <summary>
        /// Where the map opens; null until one is saved.
        /// </summary>
        public GeoPosition HomePosition { get; set; }

        /// <summary>
        /// True when the users of the map may not move away from the home position.
        /// </summary>
        public bool LockPosition { get; set; }

        /// <summary>
        /// The coordinate at the centre of the view.
        /// </summary>
        public GeoCoordinate CenterCoordinate { get; set; }

        /// <summary>
        /// The tile zoom level of the view: each level doubles the scale.
        /// </summary>
        public int ZoomLevel { get; set; }

        /// <summary>
        /// The scale within the zoom level (1: the tiles' own size).
        /// </summary>
        public double RelativeZoom { get; set; }

        /// <summary>
        /// The tile source's attribution drawn in a corner of the view; null when none is shown.
        /// </summary>
        public Attribution Attribution { get; set; }

        /// <summary>
        /// Pixels per scene unit at the current zoom.
        /// </summary>
        public double Scale => 256 * System.Math.Pow(2, ZoomLevel) * RelativeZoom / Bounds.Width;
    }
}
