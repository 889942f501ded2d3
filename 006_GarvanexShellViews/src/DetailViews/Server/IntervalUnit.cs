using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// The unit a server page edits an interval in.
    /// </summary>
    public enum IntervalUnit
    {
        Minutes,
        Hours,
        Days,
    }

    /// <summary>
    /// Turns an interval given as a count of units into seconds and back.
    /// </summary>
    public static class IntervalUnitHelpers
    {
        public static int GetUnitSeconds(IntervalUnit unit)
        {
            switch (unit)
            {
                case IntervalUnit.Minutes:
                    return 60;
                case IntervalUnit.Hours:
                    return 60 * 60;
                case IntervalUnit.Days:
                    return 24 * 60 * 60;
                default:
                    throw new ArgumentOutOfRangeException(nameof(unit), unit, null);
            }
        }

        /// <summary>
        /// The interval in seconds; a long, so that a count out of range does not wrap.
        /// </summary>
        public static long GetIntervalSeconds(int interval, IntervalUnit unit)
        {
            return (long)interval * GetUnitSeconds(unit);
        }

        /// <summary>
        /// Splits whole seconds into a count of the largest of the offered units that divides them
        /// evenly; when none does, into the smallest offered unit, rounded to the nearest count.
        /// </summary>
        public static void DetermineInterval(int seconds, IEnumerable<IntervalUnit> units, out int interval, out IntervalUnit unit)
        {
            var ordered = units.OrderByDescending(GetUnitSeconds).ToList();
            unit = ordered.FirstOrDefault(x => seconds % GetUnitSeconds(x) == 0);
            if (seconds % GetUnitSeconds(unit) != 0 || !ordered.Contains(unit))
            {
                unit = ordered.Last();
            }

            interval = (int)Math.Round((double)seconds / GetUnitSeconds(unit));
        }
    }
}
