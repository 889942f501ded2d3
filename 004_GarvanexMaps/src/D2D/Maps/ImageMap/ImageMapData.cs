using System.Windows;

namespace Garvanex.D2D.Maps.ImageMap
{
    /// <summary>
    /// A map drawn on an image: the scene's units are the image's pixels.
    /// </summary>
    public abstract class ImageMapData : MapData
    {
        protected ImageMapData()
        {
            ScaleVector = new Vector(1, 1);
        }

        protected ImageMapData(ImageMapData other)
            : base(other)
        {
            Size = other.Size;
            ViewPort = other.ViewPort;
            ScaleVector = other.ScaleVector;
        }

        /// <summary>
        /// The scene's size, the background image's size.
        /// </summary>
        public Size Size { get; set; }

        /// <summary>
        /// The part of the scene the editor shows; empty (default) until the editor first fits
        /// the map or the user pans and zooms.
        /// </summary>
        public Rect ViewPort { get; set; }

        /// <summary>
        /// The scale the user zoomed to, kept with the view port.
        /// </summary>
        public Vector ScaleVector { get; set; }
    }
}
