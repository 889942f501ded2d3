using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// A calendar of special dates: each date is scheduled as the day it maps to (0 to 6 the days
    /// of the week, numbered as <see cref="DayOfWeek"/>, and the special days after them).
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.UserCalendar)]
    public class UserCalendar : Resource
    {
        private Dictionary<DateTime, int> _days = new Dictionary<DateTime, int>();

        /// <summary>
        /// The day each date of the calendar maps to.
        /// </summary>
        public IReadOnlyDictionary<DateTime, int> GetDayMapping()
        {
            return _days;
        }

        public void SetDayMapping(IDictionary<DateTime, int> days)
        {
            _days = new Dictionary<DateTime, int>(days);
        }

        public override object Clone()
        {
            var clone = (UserCalendar)base.Clone();
            clone._days = new Dictionary<DateTime, int>(_days);
            return clone;
        }
    }
}
