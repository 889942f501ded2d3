using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Garvanex.Infrastructure.Utililities
{
    public static class BindingListExtensions
    {
        /// <summary>
        /// Silences the list's ListChanged until the returned scope ends, so that many changes
        /// reach the bound views once; with reset (the default), the end of the scope raises one Reset.
        /// </summary>
        public static IDisposable SuspendListChangedEvents<T>(this BindingList<T> list, bool reset = true)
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
        /// Replaces the list's items with the given ones, telling its listeners once (a reset).
        /// </summary>
        public static void Reset<T>(this BindingList<T> list, IEnumerable<T> items)
        {
            var newItems = items.ToList();
            using (list.SuspendListChangedEvents(true))
            {
                list.Clear();
                foreach (var item in newItems)
                {
                    list.Add(item);
                }
            }
        }
    }
}
