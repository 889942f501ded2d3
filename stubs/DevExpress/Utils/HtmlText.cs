// Stand-in helper for DevExpress HTML-formatted text (DevExpress can't be had here): the stand-in
// draws such text plain, a grid cell in the colour of its color tag.
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;

namespace DevExpress.Utils
{
    internal static class HtmlText
    {
        private static readonly Regex LineBreak = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex Tag = new Regex(@"<[^>]*>", RegexOptions.Compiled);
        private static readonly Regex ColorTag = new Regex(@"<color=(\d+),(\d+),(\d+),(\d+)>", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// The text without its tags: br becomes a line break, entities are decoded.
        /// </summary>
        public static string ToPlain(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0)
            {
                return text;
            }
            return WebUtility.HtmlDecode(Tag.Replace(LineBreak.Replace(text, "\n"), string.Empty));
        }

        /// <summary>
        /// The colour of the text's first color tag (alpha, red, green, blue); Empty when it has none.
        /// </summary>
        public static Color GetColor(string text)
        {
            var match = ColorTag.Match(text ?? string.Empty);
            return match.Success
                ? Color.FromArgb(int.Parse(match.Groups[1].Value), int.Parse(match.Groups[2].Value), int.Parse(match.Groups[3].Value), int.Parse(match.Groups[4].Value))
                : Color.Empty;
        }
    }
}
