using System;
using System.Diagnostics;

namespace VMSManagedDevices.Serialization
{
    public static class Timestamp
    {
        /// <summary>
        /// Monotonic time since an arbitrary start: it measures intervals and is not moved by
        /// changes of the wall clock.
        /// </summary>
        public static TimeSpan GetTimestamp()
        {
            return TimeSpan.FromTicks((long)(Stopwatch.GetTimestamp() * ((double)TimeSpan.TicksPerSecond / Stopwatch.Frequency)));
        }
    }
}
