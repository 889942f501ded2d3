/*
 * Declares plain property-bag view models for a schema table and a schema field, both
 * change-tracking through ChangeableViewModel. It also holds a helper with a lazily created
 * formatter that turns a table uid string into a display label. "Record" becomes "Main table" and
 * "RecordDetail" becomes "Detail table", compared without regard to case. Any other string becomes
 * "Table". Null or non-string arguments yield null, and the format string and provider are never
 * consulted.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Validation;
using Garvanex.Infrastructure.Utililities;
using VMSTimeSeriesDatabases.Serialization;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings.Filters;
using System;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    public class DbTableViewModel : ChangeableViewModel
    {
        public string TableName { get; set; }
        public string DisplayName { get; set; }
        public string TableAlias { get; set; }
        public bool IsNew { get; set; }
        public bool IsPersisted { get; set; }
    }

    public class DbFieldViewModel : ChangeableViewModel
    {
        public string DisplayName { get; set; }
        public string ColumnAlias { get; set; }
        public DataType DataType { get; set; }
        public string Uid { get; set; }
        public bool IsSystem { get; set; }
        public bool IsList { get; set; }
        public string TableName { get; set; }
        public bool IsNew { get; set; }
        public bool IsPersisted { get; set; }
        public bool IsHidden { get; set; }
        public bool IsMapping { get; set; }
    }

    internal static class TimerSeriesDatabaseHelpers
    {
        /// <summary>
        /// Lazy&lt;T&gt; defaults to thread-safe creation, so exactly one formatter instance is
        /// built on first access and then shared by every caller.
        /// </summary>
        private static readonly Lazy<IFormatter> LazyTableUidFormatter = new Lazy<IFormatter>(() => new Formatters.TableUidFormatter());

        public static IFormatter TableUidFormatter => LazyTableUidFormatter.Value;

        private static class Formatters
        {
            internal class TableUidFormatter : IFormatter
            {
                /// <summary>
                /// Only arg decides the result. For example, "record" or "RECORDDETAIL" match
                /// because the comparison is ordinal and case-insensitive.
                /// </summary>
                public string Format(string format, object arg, IFormatProvider formatProvider)
                {
                    if (arg == null)
                    {
                        return null;
                    }

                    if (arg is string text)
                    {
                        if (string.Equals(text, "Record", StringComparison.OrdinalIgnoreCase))
                        {
                            return "Main table";
                        }

                        if (string.Equals(text, "RecordDetail", StringComparison.OrdinalIgnoreCase))
                        {
                            return "Detail table";
                        }

                        // Every string that is neither uid, such as "Measurements", gets the
                        // generic label.
                        return "Table";
                    }

                    // A boxed number or any other non-string value produces null rather than a
                    // label.
                    return null;
                }

                public object GetFormat(Type formatType)
                {
                    // Returning itself only for ICustomFormatter lets string.Format with this
                    // object as provider route arguments through Format. Any other requested
                    // format type gets null.
                    if (formatType == typeof(ICustomFormatter))
                    {
                        return this;
                    }

                    return null;
                }
            }
        }
    }
}
