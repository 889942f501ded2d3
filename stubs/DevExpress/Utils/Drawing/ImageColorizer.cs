// Stand-in for the DevExpress image colorizer (DevExpress can't be had here): only what the code calls.
using System.Drawing;
using System.Drawing.Imaging;

namespace DevExpress.Utils.Drawing
{
    public static class ImageColorizer
    {
        /// <summary>
        /// A new image in which every pixel takes the colour and keeps its own transparency.
        /// </summary>
        public static Image GetColoredImage(Image image, Color color)
        {
            var result = new Bitmap(image.Width, image.Height);
            var matrix = new ColorMatrix(new[]
            {
                new float[] { 0, 0, 0, 0, 0 },
                new float[] { 0, 0, 0, 0, 0 },
                new float[] { 0, 0, 0, 0, 0 },
                new float[] { 0, 0, 0, color.A / 255f, 0 },
                new[] { color.R / 255f, color.G / 255f, color.B / 255f, 0, 1 },
            });
            using (var attributes = new ImageAttributes())
            using (var graphics = Graphics.FromImage(result))
            {
                attributes.SetColorMatrix(matrix);
                graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }
}
