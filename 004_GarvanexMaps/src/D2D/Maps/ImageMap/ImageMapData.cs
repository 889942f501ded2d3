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
            Background = new MapBackground();
        }

        protected ImageMapData(ImageMapData other)
            : base(other)
        {
            Size = other.Size;
            ViewPort = other.ViewPort;
            ScaleVector = other.ScaleVector;
            Background = new MapBackground
            {
                Color = other.Background.Color,
                Location = other.Background.Location,
                Size = other.Background.Size,
            };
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

        public override Rect Bounds => new Rect(new Point(), Size);

        /// <summary>
        /// The background image's place in the scene and the colour around it.
        /// </summary>
        public MapBackground Background { get; }
    }

    public class MapBackground
    {
        public SharpDX.Color Color { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }
    }
}
