// Stand-in for the DevExpress bitmap helpers (DevExpress can't be had here): only what the code calls.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils.Drawing
{
    public static class BitmapTools
    {
        /// <summary>
        /// A new bitmap of the given size with the image drawn scaled into it.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var result = new Bitmap(width, height);
            using (var graphics = Graphics.FromImage(result))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, new Rectangle(0, 0, width, height));
            }
            return result;
        }
    }
}
