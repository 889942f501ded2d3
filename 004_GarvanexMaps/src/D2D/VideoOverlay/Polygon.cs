using SharpDX;
using Point = System.Windows.Point;

namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>
    /// An area zone: the closed outline through its points, in scene units, filled with its
    /// background colour (the colour's alpha is the fill's opacity).
    /// </summary>
    public class Polygon : VideoOverlayItem
    {
        public Point[] Points { get; set; } = new Point[0];

        public Color BackColor { get; set; } = new Color(255, 255, 255, 128);
    }
}
