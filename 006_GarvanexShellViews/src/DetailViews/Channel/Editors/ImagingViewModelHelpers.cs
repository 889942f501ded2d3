/*
 * Converts ranges both ways between the serialized Range<T> type and PropertiesView.Range<T>,
 * copying just Min and Max into a new object.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.UserControls;
using Garvanex.Views;
using System;
using System.Linq;
using System.Windows.Forms;
using VMSManagedDevices.Serialization.Data;


namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    internal static class ImagingViewModelHelpers
    {
        /// <summary>
        /// Bounds are copied as they are, so Min and Max keep their order and values unchanged in
        /// the new range.
        /// </summary>
        public static PropertiesView.Range<T> ToRange<T>(this VMSManagedDevices.Serialization.Data.Range<T> range) where T : IComparable<T>
        {
            return new PropertiesView.Range<T>
            {
                Min = range.Min,
                Max = range.Max
            };
        }

        /// <summary>
        /// Reverse of the conversion above, again building a fresh object from the two bounds.
        /// </summary>
        public static VMSManagedDevices.Serialization.Data.Range<T> ToRange<T>(this PropertiesView.Range<T> range) where T : IComparable<T>
        {
            return new VMSManagedDevices.Serialization.Data.Range<T>
            {
                Min = range.Min,
                Max = range.Max
            };
        }
    }
}
