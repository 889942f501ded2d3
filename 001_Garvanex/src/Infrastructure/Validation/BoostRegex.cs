using System;
using System.Text.RegularExpressions;

namespace Garvanex.Infrastructure.Validation
{
    /// <summary>
    /// Checks of the regular expressions the server matches texts with.
    /// </summary>
    public static class BoostRegex
    {
        /// <summary>
        /// Whether the pattern parses as a regular expression; null is none.
        /// </summary>
        public static bool QuickValidate(string pattern)
        {
            if (pattern == null)
            {
                return false;
            }

            try
            {
                new Regex(pattern);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
