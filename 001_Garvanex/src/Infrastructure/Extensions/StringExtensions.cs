using System.Collections.Generic;
using System.Text;

namespace Garvanex.Infrastructure.Extensions
{
    /// <summary>
    /// Text helpers for showing long or tabbed lines.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The text cut into parts of at most <paramref name="length"/> characters; an empty
        /// text gives one empty part.
        /// </summary>
        public static IEnumerable<string> Split(this string text, int length)
        {
            var start = 0;
            do
            {
                yield return text.Substring(start, System.Math.Min(length, text.Length - start));
                start += length;
            }
            while (start < text.Length);
        }

        /// <summary>
        /// The text with each tab replaced by the spaces up to the next tab stop.
        /// </summary>
        public static string ExpandTabs(this string text, int tabSize)
        {
            if (text.IndexOf('\t') < 0)
            {
                return text;
            }

            var result = new StringBuilder(text.Length);
            var column = 0;
            foreach (var c in text)
            {
                if (c == '\t')
                {
                    var spaces = tabSize - column % tabSize;
                    result.Append(' ', spaces);
                    column += spaces;
                }
                else
                {
                    result.Append(c);
                    column = c == '\n' || c == '\r' ? 0 : column + 1;
                }
            }

            return result.ToString();
        }
    }
}
