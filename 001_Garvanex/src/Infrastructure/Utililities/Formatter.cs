using System;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Base of a formatter that can be given where a format provider is expected (an editor's
    /// display format): it supplies itself as the custom formatter.
    /// </summary>
    public abstract class Formatter : IFormatProvider, ICustomFormatter, IFormatter
    {
        public abstract string Format(string format, object arg, IFormatProvider formatProvider);

        public object GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : null;
        }
    }
}
