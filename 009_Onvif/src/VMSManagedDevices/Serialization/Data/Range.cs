using System;

namespace VMSManagedDevices.Serialization.Data
{
    /// <summary>
    /// The lowest and highest value a device accepts for a setting.
    /// </summary>
    public class Range<T> where T : IComparable<T>
    {
        public T Min { get; set; }

        public T Max { get; set; }
    }
}
