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
            return value.FormatWith(formatter, null);
        }

        /// <summary>
        /// The value as the formatter shows it with the given format (formatters that show
        /// objects by id take the object type's name here), in the current culture.
        /// </summary>
        public static string FormatWith(this object value, IFormatter formatter, string format)
        {
            return formatter.Format(format, value, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The name of the member the expression reads, e.g. "Title" for x => x.Title.
        /// </summary>
        public static string GetMemberName<T>(System.Linq.Expressions.Expression<System.Func<T, object>> selector)
        {
            return ReflectionHelpers.GetPropertyName(selector);
        }
    }
}
