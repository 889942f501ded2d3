using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A date and time as an editor shows it: a date edit edits <see cref="Value"/>, a time edit
    /// the time of day (<see cref="Time"/>) on the same date.
    /// </summary>
    public class DateTimeProperty : ChangeableViewModel
    {
        private DateTime _value;

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public DateTime Value
        {
            get { return _value; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _value, value))
                {
                    OnPropertyChanged(nameof(Value));
                    OnPropertyChanged(nameof(Time));
                    Update();
                }
            }
        }

        /// <summary>
        /// The value, of which a time edit sets only the time of day.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public DateTime Time
        {
            get { return _value; }
            set { Value = _value.Date + value.TimeOfDay; }
        }
    }
}
