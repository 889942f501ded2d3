using System;

namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// The value's own text, in the format and culture given; null gives null.
    /// </summary>
    public class DefaultFormatter : IFormatter
    {
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            var formattable = arg as IFormattable;
            return formattable != null ? formattable.ToString(format, formatProvider) : arg?.ToString();
        }
    }
}
