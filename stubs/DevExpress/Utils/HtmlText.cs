// Stand-in helper for DevExpress HTML-formatted text (DevExpress can't be had here): the stand-in
// draws such text plain.
using System.Net;
using System.Text.RegularExpressions;

namespace DevExpress.Utils
{
    internal static class HtmlText
    {
        private static readonly Regex LineBreak = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex Tag = new Regex(@"<[^>]*>", RegexOptions.Compiled);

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
    }
}
