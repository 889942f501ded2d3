using System;
using System.ComponentModel;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    internal static class Helpers
    {
        /// <summary>
        /// Holds back the list's change events until the result is disposed; with reset true the
        /// list then tells its listeners once that everything may have changed.
        /// </summary>
        public static IDisposable SuspendListChangedEvents<T>(BindingList<T> list, bool reset)
        {
            return list.SuspendListChangedEvents(reset);
        }
    }
}
