using System;
using System.Windows;

namespace Garvanex.D2D.Maps.ImageMap
{
    /// <summary>
    /// Edits an image map: the view shows the data's view port, scaled to fit the host.
    /// </summary>
    public class ImageMapMapEditorController : MapEditorController<ImageMapData>
    {
        public override double Scale
        {
            get
            {
                Rect viewPort = ViewPort;
                if (viewPort.IsEmpty || viewPort.Width <= 0 || viewPort.Height <= 0 || ClientSize.Width <= 0 || ClientSize.Height <= 0)
                {
                    return 1;
                }

                return Math.Min(ClientSize.Width / viewPort.Width, ClientSize.Height / viewPort.Height);
            }
        }

        public override Point Origin
        {
            get
            {
                Rect viewPort = ViewPort;
                if (viewPort.IsEmpty)
                {
                    return new Point();
                }

                // The view port is centred in the host; the spare room is shared on both sides.
                double scale = Scale;
                return new Point(
                    viewPort.X - (ClientSize.Width / scale - viewPort.Width) / 2,
                    viewPort.Y - (ClientSize.Height / scale - viewPort.Height) / 2);
            }
        }

        private Rect ViewPort => Data == null || Data.ViewPort == default(Rect) ? Rect.Empty : Data.ViewPort;

        /// <summary>
        /// Shows the whole map.
        /// </summary>
        public void Fit()
        {
            using (Lock())
            {
                if (Data == null)
                {
                    return;
                }

                Data.ViewPort = Data.Size.Width > 0 && Data.Size.Height > 0 ? new Rect(new Point(), Data.Size) : default(Rect);
                Data.ScaleVector = new Vector(1, 1);
            }

            RequestUpdate();
        }

        protected override void OnPan(Vector scene)
        {
            Data.ViewPort = new Rect(ShownRect.TopLeft + scene, ShownRect.Size);
        }

        protected override void OnZoom(int steps)
        {
            // Each step shows a quarter more or less around the centre.
            double factor = Math.Pow(1.25, -steps);
            Rect shown = ShownRect;
            var size = new System.Windows.Size(shown.Width * factor, shown.Height * factor);
            Point centre = shown.TopLeft + new Vector(shown.Width / 2, shown.Height / 2);
            Data.ViewPort = new Rect(centre - new Vector(size.Width / 2, size.Height / 2), size);
            Data.ScaleVector = new Vector(Data.ScaleVector.X / factor, Data.ScaleVector.Y / factor);
        }

        /// <summary>
        /// The part of the scene the host shows.
        /// </summary>
        private Rect ShownRect => new Rect(Origin, new System.Windows.Size(ClientSize.Width / Scale, ClientSize.Height / Scale));
    }
}
