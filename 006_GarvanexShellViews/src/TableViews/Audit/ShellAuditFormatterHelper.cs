namespace Garvanex.Shell.Views.TableViews.Audit
{
    using System;
    using System.Globalization;
    using Garvanex.Data.AuditRecords;
    using Garvanex.Infrastructure.Utililities;

    /// <summary>
    /// The shell's helper that turns audit field values into text; the audit tables share one.
    /// It formats through the shell's formatters (<see cref="Globals.Formatters"/>).
    /// </summary>
    public class ShellAuditFormatterHelper : IFormatterHelper
    {
        public static readonly ShellAuditFormatterHelper Default = new ShellAuditFormatterHelper();

        public string FormatValue(object value, FormatType formatType, Type valueType)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var formatters = Globals.Formatters;
            switch (formatType)
            {
                case FormatType.ResourceId:
                case FormatType.ObjectId:
                    return value.FormatWith(formatters.ResourceDisplayNameFormatter);
                case FormatType.Enum:
                case FormatType.EnumFlag:
                    // A number the enum names no value for shows as the number.
                    return Enum.ToObject(valueType, value).FormatWith(formatters.EnumDisplayNameFormatter);
                case FormatType.Date:
                case FormatType.DateUtc:
                    // The server's dates are UTC: both kinds show in the computer's local time.
                    return value.FormatWith(formatters.ServerToUiDoubleDateTimeFormatter);
                case FormatType.Error:
                    return value.FormatWith(formatters.ResultFormatter);
                case FormatType.Hex:
                    return value.FormatWith(formatters.HexFormatter);
                case FormatType.ObjectType:
                    return value.FormatWith(formatters.CsObjectTypeFormatter);
                case FormatType.TimeSpan:
                    // Spans are kept in days, as dates are.
                    return TimeSpan.FromDays((double)value).FormatWith(formatters.TimespanFormatter);
                default:
                    return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }
    }
}
