using System.Windows;
using SharpDX;
using Point = System.Windows.Point;

namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>
    /// A line zone: an open line through its points, in scene units, drawn in its colour.
    /// </summary>
    public class Polyline : VideoOverlayItem
    {
        public Point[] Points { get; set; } = new Point[0];

        public Color Color { get; set; } = Color.White;
    }
}
