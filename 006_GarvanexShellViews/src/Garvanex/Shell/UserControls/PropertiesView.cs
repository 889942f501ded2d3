using System;

namespace Garvanex.Shell.UserControls
{
    /// <summary>
    /// The view of a device's settings; it shows a setting's allowed values as a range.
    /// </summary>
    public partial class PropertiesView
    {
        /// <summary>
        /// The lowest and highest value the view lets the user pick for a setting.
        /// </summary>
        public class Range<T> where T : IComparable<T>
        {
            public T Min { get; set; }

            public T Max { get; set; }
        }
    }
}
