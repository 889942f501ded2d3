using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Garvanex.Infrastructure.Utililities
{
    public static class BindingListExtensions
    {
        /// <summary>
        /// Silences the list's ListChanged until the returned scope ends, so that many changes
        /// reach the bound views once; with reset, the end of the scope raises one Reset.
        /// </summary>
        public static IDisposable SuspendListChangedEvents<T>(this BindingList<T> list, bool reset)
        {
            var raised = list.RaiseListChangedEvents;
            list.RaiseListChangedEvents = false;
            return new DisposableAction(() =>
            {
                list.RaiseListChangedEvents = raised;
                if (reset && raised)
                {
                    list.ResetBindings();
                }
            });
        }

        /// <summary>
        /// Adds the items in order, each raising its own ItemAdded unless events are suspended.
        /// </summary>
        public static void AddRange<T>(this BindingList<T> list, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                list.Add(item);
            }
        }

        /// <summary>
        /// Silences the list's ListChanged until the returned scope ends, which raises one Reset.
        /// </summary>
        public static IDisposable SuspendListChangedEvents<T>(this BindingList<T> list)
        {
            return list.SuspendListChangedEvents(true);
        }

        /// <summary>
        /// Replaces the list's items with the ones given, raising one Reset.
        /// </summary>
        public static void Reset<T>(this BindingList<T> list, IEnumerable<T> items)
        {
            using (list.SuspendListChangedEvents(true))
            {
                list.Clear();
                list.AddRange(items);
            }
        }
    }
}
