using System.Drawing;

namespace Garvanex.Infrastructure.Tools
{
    /// <summary>
    /// Builds the HTML-like markup the grid and editor texts draw when AllowHtmlDraw is on.
    /// </summary>
    public static class DxHtmlTools
    {
        /// <summary>
        /// The tag that draws the image of the type, from the image collection the control is given.
        /// </summary>
        public static string CreateImageTag(ImageType imageType)
        {
            return "<image=" + imageType + ">";
        }

        /// <summary>
        /// The text with the tag of the image of the type appended.
        /// </summary>
        public static string AppendImageTag(string text, ImageType imageType)
        {
            return text + CreateImageTag(imageType);
        }

        /// <summary>
        /// The text drawn in the colour (alpha, red, green, blue).
        /// </summary>
        public static string Color(string text, Color color)
        {
            return "<color=" + color.A + "," + color.R + "," + color.G + "," + color.B + ">" + text + "</color>";
        }
    }
}
