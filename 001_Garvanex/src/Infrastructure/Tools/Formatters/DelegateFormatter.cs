using System;

namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// A formatter whose text comes from a function of the format string and the value.
    /// </summary>
    public class DelegateFormatter : IFormatter
    {
        private readonly Func<string, object, string> _format;

        public DelegateFormatter(Func<string, object, string> format)
        {
            _format = format;
        }

        /// <summary>
        /// The formatter's name, for formatters that are told apart by it.
        /// </summary>
        public string Name { get; set; }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            return _format(format, arg);
        }
    }

    /// <summary>
    /// A formatter of the values of one type: the function gets the typed value (null too, when the
    /// type allows it); a value of another type gives null.
    /// </summary>
    public class DelegateFormatter<T> : IFormatter
    {
        private readonly Func<T, string> _format;

        public DelegateFormatter(Func<T, string> format)
        {
            _format = format;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is T)
            {
                return _format((T)arg);
            }

            return arg == null && default(T) == null ? _format(default(T)) : null;
        }
    }
}
