using System;

namespace Garvanex.Infrastructure.Bindings.Filters
{
    /// <summary>
    /// One row of a calendar: a date and the day it is scheduled as.
    /// </summary>
    public class DayItem
    {
        public DateTime Date { get; set; }

        public int Day { get; set; }

        public DayItem Clone()
        {
            return (DayItem)MemberwiseClone();
        }
    }
}
