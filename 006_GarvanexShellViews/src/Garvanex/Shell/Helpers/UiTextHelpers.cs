using System;

namespace Garvanex.Shell.Helpers
{
    /// <summary>
    /// Prepares resource texts for the labels that show them.
    /// </summary>
    public static class UiTextHelpers
    {
        /// <summary>
        /// The text as a label shows it: a line break a resource writes as "\n" becomes a real one.
        /// </summary>
        public static string ToUi(this string text)
        {
            return text?.Replace("\\n", Environment.NewLine);
        }
    }
}
