using System;
using System.Globalization;
using CentralServer;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    /// <summary>
    /// A recording schedule slot as the user sees it: its day (0 to 6 the days of the week from
    /// Sunday, 7 every day) and its local time of day, read from the server's UTC seconds.
    /// </summary>
    public class ScheduleItem
    {
        public const int SecondsPerDay = 86400;

        public const int SecondsPerWeek = 7 * SecondsPerDay;

        /// <summary>
        /// The day of a slot repeated every day.
        /// </summary>
        public const int EveryDay = 7;

        public ScheduleItem(RecordingScheduleItem item)
        {
            Item = item;
            int seconds;
            if (item.Time < SecondsPerWeek)
            {
                seconds = ConversionHelpers.FromServerToUiSeconds1(item.Time, SecondsPerWeek);
                Day = seconds / SecondsPerDay;
            }
            else
            {
                // A daily slot keeps its day number; only its time of day is converted.
                Day = item.Time / SecondsPerDay;
                seconds = ConversionHelpers.FromServerToUiSeconds1(item.Time % SecondsPerDay, SecondsPerDay);
            }

            Time = DateTime.Today.AddSeconds(seconds % SecondsPerDay);
        }

        /// <summary>
        /// The slot itself, as the server stores it.
        /// </summary>
        public RecordingScheduleItem Item { get; }

        public int Day { get; }

        public DateTime Time { get; }

        /// <summary>
        /// The day's name: a day of the week, or every day.
        /// </summary>
        public static string GetDayText(int day)
        {
            return day < EveryDay
                ? CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)day)
                : Properties.Resources.RecordingScheduleItemView_EveryDay_Text;
        }

        public override string ToString()
        {
            var profile = Item.RecordingProfileResourceId == 0
                ? Properties.Resources.RecordingScheduleItemViewModel_RecordingProfileTitle_Empty
                : Item.RecordingProfileResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
            return GetDayText(Day) + " " + Time.ToString("HH:mm:ss") + " " + profile;
        }
    }
}
