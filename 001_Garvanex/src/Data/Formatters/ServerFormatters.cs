using System;
using System.Globalization;
using CentralServer;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Tools.Formatters;

namespace Garvanex.Data.Formatters
{
    /// <summary>
    /// An object type by its display name; the type may come as its number.
    /// </summary>
    public class CsObjectTypeFormatter : IFormatter
    {
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is CSObjectTypes || HexFormatter.IsInteger(arg))
            {
                return ((CSObjectTypes)Convert.ToInt32(arg, CultureInfo.InvariantCulture)).GetEnumDisplayName();
            }

            return null;
        }
    }

    /// <summary>
    /// A result the server reported: an error (or an error number) by the server's text for it,
    /// another result enum by its display name.
    /// </summary>
    public class ResultFormatter : IFormatter
    {
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is Error || HexFormatter.IsInteger(arg))
            {
                return CSException.GetErrorMessage(Convert.ToInt32(arg, CultureInfo.InvariantCulture));
            }

            return (arg as Enum)?.GetEnumDisplayName();
        }
    }

    /// <summary>
    /// A result or error number as eight hexadecimal digits, such as "0x00000005".
    /// </summary>
    public class ResultFormatterHex : IFormatter
    {
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is Enum || HexFormatter.IsInteger(arg))
            {
                return "0x" + Convert.ToInt32(arg, CultureInfo.InvariantCulture).ToString("X8", CultureInfo.InvariantCulture);
            }

            return null;
        }
    }
}
