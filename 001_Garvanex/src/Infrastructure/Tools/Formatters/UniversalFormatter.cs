using System;

namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Formats any value through a composite format with one placeholder, such as "{0:P1}" or
    /// "({0})"; null gives null.
    /// </summary>
    public class UniversalFormatter : IFormatter
    {
        public UniversalFormatter(string format)
        {
            CompositeFormat = format;
        }

        public string CompositeFormat { get; }

        public virtual string Format(string format, object arg, IFormatProvider formatProvider)
        {
            return arg == null ? null : string.Format(formatProvider, CompositeFormat, arg);
        }
    }

    /// <summary>
    /// A <see cref="UniversalFormatter"/> for dates and times, such as "{0:G}"; a value that is not
    /// a date gives null.
    /// </summary>
    public class UniversalDateTimeFormatter : UniversalFormatter
    {
        public UniversalDateTimeFormatter(string format)
            : base(format)
        {
        }

        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            return arg is DateTime || arg is DateTimeOffset ? base.Format(format, arg, formatProvider) : null;
        }
    }
}
