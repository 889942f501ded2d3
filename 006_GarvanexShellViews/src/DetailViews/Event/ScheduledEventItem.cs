using System;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// One time of the week a scheduled event is raised at, as a row of the event's time list:
    /// the seconds since the start of the week, shown as a day and a time of day.
    /// </summary>
    public class ScheduledEventItem : CommandViewModel
    {
        public const int SecondsPerDay = 86400;

        public const int SecondsPerWeek = 7 * SecondsPerDay;

        public ScheduledEventItem(int secondsSinceWeekStart, bool isNew)
        {
            SecondsSinceWeekStart = secondsSinceWeekStart;
            IsNew = isNew;
        }

        /// <summary>
        /// Seconds since the start of the week (0 to 604799), as the server stores the time.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int SecondsSinceWeekStart { get; set; }

        /// <summary>
        /// Whether the item is being added and is not in the list yet.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; set; }

        /// <summary>
        /// The day of the week: day 0 of the week is Sunday.
        /// </summary>
        public DayOfWeek Day => (DayOfWeek)(SecondsSinceWeekStart / SecondsPerDay);

        /// <summary>
        /// The time of day.
        /// </summary>
        public TimeSpan Time => TimeSpan.FromSeconds(SecondsSinceWeekStart % SecondsPerDay);

        /// <summary>
        /// The seconds since the week's start of a time of day on a day of the week.
        /// </summary>
        public static int ToSecondsSinceWeekStart(DayOfWeek day, TimeSpan time)
        {
            return (int)day * SecondsPerDay + (int)time.TotalSeconds % SecondsPerDay;
        }

        public ScheduledEventItem Clone()
        {
            return new ScheduledEventItem(SecondsSinceWeekStart, IsNew);
        }

        public override string ToString()
        {
            return Day + " " + Time.ToString(@"hh\:mm\:ss");
        }
    }
}
