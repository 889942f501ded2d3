// Stands in for the native Direct2D map renderer: draws a scene with GDI+.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.GeoMap;
using Garvanex.D2D.Maps.ImageMap;

namespace Garvanex.D2D.WfHost
{
    /// <summary>
    /// Draws an image map's background image, or a plain ground for a geo map (no tiles are
    /// fetched), then each item as a marker with its title, and a geo map's attribution.
    /// </summary>
    internal class PlainMapRenderer
    {
        private Image _background;

        /// <summary>
        /// Takes the images of new resources: the first readable image is the background.
        /// </summary>
        public void SetResources(MapResources resources)
        {
            _background?.Dispose();
            _background = null;
            foreach (CentralServer.BinaryData data in resources.BinaryDatas.Values.Where(x => x?.Data != null && x.Data.Length > 0))
            {
                try
                {
                    using (var stream = new MemoryStream(data.Data))
                    using (Image image = Image.FromStream(stream))
                    {
                        _background = new Bitmap(image);
                        return;
                    }
                }
                catch (ArgumentException)
                {
                    // Not an image: the map is drawn without it.
                }
            }
        }

        public void Render(Graphics graphics, Rectangle bounds, MapEditorController controller, MapResources resources)
        {
            graphics.Clear(SystemColors.AppWorkspace);
            MapData scene = controller.Scene;
            if (scene == null)
            {
                return;
            }

            var imageMap = scene as ImageMapData;
            if (imageMap != null)
            {
                RectangleF area = ToClient(controller, new System.Windows.Rect(new System.Windows.Point(), imageMap.Size));
                graphics.FillRectangle(Brushes.White, area);
                if (_background != null)
                {
                    graphics.DrawImage(_background, area);
                }
            }
            else
            {
                graphics.Clear(Color.FromArgb(0xAA, 0xD3, 0xDF));
            }

            using (var font = new Font(FontFamily.GenericSansSerif, 8f))
            {
                foreach (MapItem item in scene.Items)
                {
                    System.Windows.Point p = controller.SceneToClient(item.Location);
                    int r = MapEditorController.IconRadius;
                    var icon = new RectangleF((float)p.X - r, (float)p.Y - r, 2 * r, 2 * r);
                    graphics.FillEllipse(Brushes.SteelBlue, icon);
                    graphics.DrawEllipse(Pens.White, icon);
                    if (!string.IsNullOrEmpty(item.Title))
                    {
                        graphics.DrawString(item.Title, font, Brushes.Black, icon.Right + 2, icon.Top);
                    }
                }

                Attribution attribution = (scene as GeoMapData)?.Attribution;
                TextLayout text = resources.AttributionTextLayout;
                if (attribution != null && text != null && !string.IsNullOrEmpty(text.Text))
                {
                    graphics.DrawString(text.Text, text.Font, Brushes.Black, bounds.Right - text.Metrics.Width, bounds.Bottom - text.Metrics.Height);
                }
            }
        }

        private static RectangleF ToClient(MapEditorController controller, System.Windows.Rect rect)
        {
            System.Windows.Point topLeft = controller.SceneToClient(rect.TopLeft);
            System.Windows.Point bottomRight = controller.SceneToClient(rect.BottomRight);
            return new RectangleF((float)topLeft.X, (float)topLeft.Y, (float)(bottomRight.X - topLeft.X), (float)(bottomRight.Y - topLeft.Y));
        }
    }
}
