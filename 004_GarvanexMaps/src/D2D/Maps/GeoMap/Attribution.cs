using SharpDX;

namespace Garvanex.D2D.Maps.GeoMap
{
    /// <summary>
    /// The credit of the tile source, drawn in the view's lower right corner; a click on it opens
    /// its link.
    /// </summary>
    public class Attribution : MapItem
    {
        public Attribution()
        {
        }

        public Attribution(Attribution other)
            : base(other)
        {
            Link = other.Link;
            RealSize = other.RealSize;
        }

        public string Link { get; set; }

        /// <summary>
        /// The laid-out text's size in pixels, given when the render resources are made.
        /// </summary>
        public Size2F RealSize { get; set; }

        public override object Clone()
        {
            return new Attribution(this);
        }
    }
}
