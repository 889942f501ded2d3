using System;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The dialog that adds or edits one time of a scheduled event: a day of the week and a time
    /// of day. The item is written only when the dialog is accepted.
    /// </summary>
    public class ScheduledEventItemViewModel : DialogViewModel
    {
        private readonly ScheduledEventItem _item;
        private DayOfWeek _day;
        private TimeSpan _time;

        public ScheduledEventItemViewModel(ScheduledEventItem item)
        {
            _item = item;
            Caption = Properties.Resources.ScheduledEventItemViewModel_Caption;
            _day = item.Day;
            _time = item.Time;
            ResetChanges();
        }

        [TrackChanges]
        public DayOfWeek Day
        {
            get { return _day; }
            set { SetField2(ref _day, value); }
        }

        /// <summary>
        /// The time of day; a date part, as a time edit gives it, is ignored.
        /// </summary>
        [TrackChanges]
        public TimeSpan Time
        {
            get { return _time; }
            set { SetField2(ref _time, new TimeSpan(value.Hours, value.Minutes, value.Seconds)); }
        }

        protected override void OnClosing(ClosingEventArgs e)
        {
            if (e.IsAccepted)
            {
                _item.SecondsSinceWeekStart = ScheduledEventItem.ToSecondsSinceWeekStart(Day, Time);
            }

            base.OnClosing(e);
        }
    }
}
