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

        /// <summary>
        /// The text with its markup characters written as entities, so it draws as typed.
        /// </summary>
        public static string EscapeHtmlTags(string text)
        {
            return text?.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        /// <summary>
        /// Where an image tag sits against the text line around it.
        /// </summary>
        public enum ImageVerticalAlignment
        {
            Default,
            Top,
            Middle,
            Bottom
        }

        /// <summary>
        /// The text followed by the image tag of the type, aligned as given.
        /// </summary>
        public static string AppendImageTag(string text, ImageType imageType, ImageVerticalAlignment alignment)
        {
            var tag = alignment == ImageVerticalAlignment.Default
                ? CreateImageTag(imageType)
                : "<image=" + imageType + ";align=" + alignment.ToString().ToLowerInvariant() + ">";
            return text + tag;
        }

        /// <summary>
        /// The text drawn in italics.
        /// </summary>
        public static string Italize(string text)
        {
            return "<i>" + text + "</i>";
        }
    }
}
