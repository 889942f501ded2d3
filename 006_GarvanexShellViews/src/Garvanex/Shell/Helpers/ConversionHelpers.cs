namespace Garvanex.Shell.Helpers
{
    using System;

    /// <summary>
    /// Conversions between the server's time values and the times the user sees.
    /// </summary>
    public static class ConversionHelpers
    {
        /// <summary>
        /// A time the server sends as a number: an OLE Automation date.
        /// </summary>
        public static DateTime DoubleToDate(double time)
        {
            return DateTime.FromOADate(time);
        }

        /// <summary>
        /// The server keeps its times in UTC; the user sees them in the computer's local time.
        /// </summary>
        public static DateTime FromServerToUiTime(DateTime time)
        {
            return DateTime.SpecifyKind(time, DateTimeKind.Utc).ToLocalTime();
        }
    }
}
