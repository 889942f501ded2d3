using System.Globalization;

namespace Garvanex.Infrastructure.Utililities
{
    public static class Conversion
    {
        /// <summary>
        /// The value as the formatter shows it, in the current culture.
        /// </summary>
        public static string FormatWith(this object value, IFormatter formatter)
        {
            return formatter.Format(null, value, CultureInfo.CurrentCulture);
        }
    }
}
