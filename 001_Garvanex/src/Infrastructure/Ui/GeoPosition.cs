using System;
using Garvanex.D2D;

namespace Garvanex.Infrastructure.Ui
{
    /// <summary>
    /// A view of a geo map: its centre and zoom.
    /// </summary>
    [Serializable]
    public class GeoPosition
    {
        public GeoCoordinate Coordinate { get; set; }

        /// <summary>
        /// The tile zoom level.
        /// </summary>
        public int Zoom { get; set; }

        /// <summary>
        /// The scale within the zoom level.
        /// </summary>
        public double RelativeZoom { get; set; }
    }
}
