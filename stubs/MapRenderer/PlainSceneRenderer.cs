// Stands in for the native Direct2D scene renderer: draws a frame with GDI+ into a bitmap.
using System.Drawing;
using Garvanex.D2D.Maps;

namespace Garvanex.D2D
{
    /// <summary>
    /// Draws each item of a frame as a marker with its title (highlighted items in orange, selected
    /// ones framed) into <see cref="Frame"/>, the size of the part drawn, on the resources' colour.
    /// </summary>
    public class PlainSceneRenderer : ISceneRenderer
    {
        private const int Radius = MapEditorController.IconRadius;

        /// <summary>
        /// The last frame drawn; null until one is.
        /// </summary>
        public Bitmap Frame { get; private set; }

        public void RenderPart(SceneRenderArgs args)
        {
            int width = System.Math.Max(1, (int)args.Rect.Width);
            int height = System.Math.Max(1, (int)args.Rect.Height);
            var frame = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(frame))
            {
                SharpDX.Color? back = args.Resources?.BackColor;
                if (back.HasValue)
                {
                    graphics.Clear(Color.FromArgb(back.Value.A, back.Value.R, back.Value.G, back.Value.B));
                }

                graphics.TranslateTransform((float)-args.Rect.X, (float)-args.Rect.Y);
                foreach (SceneItem item in args.Scene.Items)
                {
                    var x = (float)item.Location.X;
                    var y = (float)item.Location.Y;
                    graphics.FillEllipse(item.Highlighted ? Brushes.Orange : Brushes.SteelBlue, x - Radius, y - Radius, 2 * Radius, 2 * Radius);
                    if (item.Active)
                    {
                        graphics.DrawRectangle(Pens.Red, x - Radius - 2, y - Radius - 2, 2 * Radius + 4, 2 * Radius + 4);
                    }

                    graphics.DrawString(item.Item.Title ?? string.Empty, SystemFonts.DefaultFont, Brushes.Black, x + Radius + 2, y - Radius);
                }
            }

            Frame?.Dispose();
            Frame = frame;
        }
    }
}
