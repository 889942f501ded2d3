using System;
using System.Globalization;

namespace Garvanex.Infrastructure.Extensions.Color
{
    /// <summary>
    /// A color as an HTML color, "#RRGGBB"; other values give null.
    /// </summary>
    public class ColorToHtmlStringFormatter : IFormatter
    {
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (!(arg is System.Drawing.Color))
            {
                return null;
            }

            var color = (System.Drawing.Color)arg;
            return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }
    }
}
