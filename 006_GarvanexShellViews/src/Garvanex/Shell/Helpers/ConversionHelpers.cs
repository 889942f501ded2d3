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
        public static DateTime FromServerToUiTime(this DateTime time)
        {
            return DateTime.SpecifyKind(time, DateTimeKind.Utc).ToLocalTime();
        }

        /// <summary>
        /// The time without its fraction of a second, as the user sees and enters times.
        /// </summary>
        public static DateTime Floor(this DateTime time)
        {
            return new DateTime(time.Ticks - time.Ticks % TimeSpan.TicksPerSecond, time.Kind);
        }
    }
}
