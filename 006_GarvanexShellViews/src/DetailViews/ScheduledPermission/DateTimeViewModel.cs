using System;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    /// <summary>
    /// A point in time edited as a date and a time of day in two editors.
    /// </summary>
    public class DateTimeViewModel : ChangeableViewModel
    {
        private DateTime _date;
        private DateTime _time;

        [TrackChanges]
        public DateTime Date
        {
            get { return _date; }
            set { SetField2(ref _date, value.Date); }
        }

        /// <summary>
        /// The time of day; its date part is ignored.
        /// </summary>
        [TrackChanges]
        public DateTime Time
        {
            get { return _time; }
            set { SetField2(ref _time, value); }
        }

        public DateTime Value
        {
            get { return Date + Time.TimeOfDay; }
            set
            {
                Date = value.Date;
                Time = value;
            }
        }
    }
}
