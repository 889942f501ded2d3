using System;
using System.Globalization;

namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows an integer in hexadecimal with a "0x" prefix; other values give null.
    /// </summary>
    public class HexFormatter : IFormatter
    {
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            return IsInteger(arg) ? "0x" + string.Format(CultureInfo.InvariantCulture, "{0:X}", arg) : null;
        }

        internal static bool IsInteger(object arg)
        {
            TypeCode typeCode = Convert.GetTypeCode(arg);
            return typeCode >= TypeCode.SByte && typeCode <= TypeCode.UInt64;
        }

        internal static bool IsNumber(object arg)
        {
            TypeCode typeCode = Convert.GetTypeCode(arg);
            return typeCode >= TypeCode.SByte && typeCode <= TypeCode.Decimal;
        }
    }

    /// <summary>
    /// Shows a port number as plain digits; 0, which stands for no port set, shows nothing.
    /// </summary>
    public class PortFormatter : DelegateFormatter<int?>
    {
        public PortFormatter()
            : base(x => x == null ? null : x == 0 ? string.Empty : x.Value.ToString(CultureInfo.InvariantCulture))
        {
        }
    }

    /// <summary>
    /// Shows a zero-based index as the one-based number the user counts with.
    /// </summary>
    public class DisplayIndexFormatter : DelegateFormatter<int?>
    {
        public DisplayIndexFormatter()
            : base(x => x == null ? null : (x.Value + 1).ToString(CultureInfo.CurrentCulture))
        {
        }
    }

    /// <summary>
    /// Shows a count of bytes (or bits) with the largest unit that keeps the number at 1 or more,
    /// such as "1.5 KB" or "12 Mbit/s"; a value that is not a number gives null.
    /// </summary>
    public class BytesFormatter : IFormatter
    {
        private readonly double _unitSize;
        private readonly string[] _units;

        private BytesFormatter(double unitSize, params string[] units)
        {
            _unitSize = unitSize;
            _units = units;
        }

        /// <summary>
        /// Bytes in units of 1024.
        /// </summary>
        public static BytesFormatter CreateBinaryByteFormatter()
        {
            return new BytesFormatter(1024, "B", "KB", "MB", "GB", "TB", "PB");
        }

        /// <summary>
        /// Bytes per second in units of 1000.
        /// </summary>
        public static BytesFormatter CreateDecimalBytePerSecondFormatter()
        {
            return new BytesFormatter(1000, "B/s", "kB/s", "MB/s", "GB/s", "TB/s");
        }

        /// <summary>
        /// Bits per second in units of 1000.
        /// </summary>
        public static BytesFormatter CreateDecimalBitPerSecondFormatter()
        {
            return new BytesFormatter(1000, "bit/s", "kbit/s", "Mbit/s", "Gbit/s", "Tbit/s");
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (!HexFormatter.IsNumber(arg))
            {
                return null;
            }

            double value = Convert.ToDouble(arg, CultureInfo.InvariantCulture);
            int unit = 0;
            while (Math.Abs(value) >= _unitSize && unit < _units.Length - 1)
            {
                value /= _unitSize;
                unit++;
            }

            return string.Format(formatProvider, unit == 0 ? "{0:0} {1}" : "{0:0.##} {1}", value, _units[unit]);
        }
    }
}
