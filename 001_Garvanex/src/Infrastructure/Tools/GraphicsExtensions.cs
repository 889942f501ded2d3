/*
 * Fills rectangles with rounded corners by tracing a closed path of four quarter arcs.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Garvanex.Infrastructure.Tools
{
    public static class GraphicsExtensions
    {
        /// <summary>
        /// Fills the rectangle with its corners rounded to the radius.
        /// </summary>
        public static void FillRoundedRectangle(this Graphics graphics, Rectangle rectangle, int radius, Brush brush)
        {
            var diameter = radius * 2;
            // A radius of zero or less fills a plain rectangle, since the arcs need a positive
            // size.
            if (diameter <= 0)
            {
                graphics.FillRectangle(brush, rectangle);
                return;
            }
            using (var path = new GraphicsPath())
            {
                // Arcs run clockwise from the top left, each a quarter circle in a diameter-sized
                // square at its corner, e.g. 16 by 16 for radius 8; the path joins them with
                // straight edges.
                path.AddArc(rectangle.Left, rectangle.Top, diameter, diameter, 180, 90);
                path.AddArc(rectangle.Right - diameter, rectangle.Top, diameter, diameter, 270, 90);
                path.AddArc(rectangle.Right - diameter, rectangle.Bottom - diameter, diameter, diameter, 0, 90);
                path.AddArc(rectangle.Left, rectangle.Bottom - diameter, diameter, diameter, 90, 90);
                path.CloseFigure();
                graphics.FillPath(brush, path);
            }
        }
    }
}
