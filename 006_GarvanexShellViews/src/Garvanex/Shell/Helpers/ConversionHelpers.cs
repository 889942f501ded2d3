namespace Garvanex.Shell.Helpers
{
    using System;

    /// <summary>
    /// Conversions between the server's time values and the times the user sees.
    /// </summary>
    public static class ConversionHelpers
    {
        /// <summary>
        /// 0 as an OLE Automation date: the server's "no time".
        /// </summary>
        public static readonly DateTime ZeroTime = DateTime.FromOADate(0);

        /// <summary>
        /// What <see cref="FromAODate"/> gives for a number that is no date.
        /// </summary>
        public static readonly DateTime InvalidTime = DateTime.MinValue;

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
        /// A time the user entered as the server's UTC time.
        /// </summary>
        public static DateTime FromUiToServerTime(this DateTime time)
        {
            return DateTime.SpecifyKind(time, DateTimeKind.Local).ToUniversalTime();
        }

        /// <summary>
        /// The time rounded up to a whole second.
        /// </summary>
        public static DateTime Ceil(this DateTime time)
        {
            DateTime floor = time.Floor();
            return floor == time ? time : floor.AddSeconds(1);
        }

        /// <summary>
        /// The time without its fraction of a second, as the user sees and enters times.
        /// </summary>
        public static DateTime Floor(this DateTime time)
        {
            return new DateTime(time.Ticks - time.Ticks % TimeSpan.TicksPerSecond, time.Kind);
        }

        /// <summary>
        /// A time the server sends as an OLE Automation date; DateTime.MinValue (invalid) for a
        /// number that is no date.
        /// </summary>
        public static DateTime FromAODate(this double time)
        {
            return time >= MinOADate && time < MaxOADate ? DoubleToDate(time) : DateTime.MinValue;
        }

        /// <summary>
        /// Whether a time the server sent is invalid or zero (0 as an OLE Automation date): the
        /// server sends these for "no time".
        /// </summary>
        public static bool IsInvalidOrZero(DateTime time)
        {
            return time == DateTime.MinValue || time == DoubleToDate(0);
        }

        /// <summary>
        /// The time, or null when it is invalid or zero.
        /// </summary>
        public static DateTime? ConvertToNullIfInvalidOrZero(this DateTime time)
        {
            return IsInvalidOrZero(time) ? (DateTime?)null : time;
        }

        public static DateTime? FromServerToUiTime(this DateTime? time)
        {
            return time?.FromServerToUiTime();
        }

        /// <summary>
        /// The range of OLE Automation dates DateTime.FromOADate accepts.
        /// </summary>
        private const double MinOADate = -657435.0;
        private const double MaxOADate = 2958466.0;

        /// <summary>
        /// The seconds since the start of the week of a time of day on a day (0: Sunday); a day
        /// from 7 on counts on past the week.
        /// </summary>
        public static int ConvertWeekDayTimeToSeconds(int day, DateTime time)
        {
            return day * 86400 + (int)time.TimeOfDay.TotalSeconds;
        }

        /// <summary>
        /// Seconds of a period (a week, a day) in the user's local time as the server's UTC
        /// seconds of the same period, wrapped into it.
        /// </summary>
        public static int FromUiToServerSeconds1(int seconds, int period)
        {
            return Wrap(seconds - LocalOffsetSeconds(), period);
        }

        /// <summary>
        /// The server's UTC seconds of a period as the user's local seconds of it, wrapped into it.
        /// </summary>
        public static int FromServerToUiSeconds1(int seconds, int period)
        {
            return Wrap(seconds + LocalOffsetSeconds(), period);
        }

        private static int LocalOffsetSeconds()
        {
            return (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalSeconds;
        }

        private static int Wrap(int seconds, int period)
        {
            return (seconds % period + period) % period;
        }
    }
}
