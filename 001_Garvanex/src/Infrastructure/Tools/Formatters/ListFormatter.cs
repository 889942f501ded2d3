using System;
using System.Collections;
using System.Linq;

namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Formats each item of a list with the item formatter and joins the texts, skipping items
    /// that give null; the format, when given, is the separator (", " otherwise). A value that is
    /// not a list gives null.
    /// </summary>
    public class ListFormatter : IFormatter
    {
        private readonly IFormatter _itemFormatter;

        public ListFormatter(IFormatter itemFormatter)
        {
            _itemFormatter = itemFormatter;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            var items = arg as IEnumerable;
            if (items == null || arg is string)
            {
                return null;
            }

            return string.Join(format ?? ", ",
                items.Cast<object>().Select(x => _itemFormatter.Format(null, x, formatProvider)).Where(x => x != null));
        }
    }
}
