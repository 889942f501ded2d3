using System;
using System.Collections.Generic;
using System.ComponentModel;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A binding list that can take many items at once and hold back its change events meanwhile.
    /// </summary>
    public class UiBindingList<T> : BindingList<T>
    {
        public UiBindingList()
        {
        }

        public UiBindingList(IList<T> list)
            : base(list)
        {
        }

        /// <summary>
        /// Adds the items with one reset event instead of one event per item.
        /// </summary>
        public void AddRange(IEnumerable<T> items)
        {
            using (SuspendListChangedEvents())
            {
                foreach (var item in items)
                {
                    Add(item);
                }
            }
        }

        /// <summary>
        /// Raises no change events until the scope is disposed, then one reset. Scopes may nest.
        /// </summary>
        public IDisposable SuspendListChangedEvents()
        {
            var raised = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            return new DisposableAction(() =>
            {
                RaiseListChangedEvents = raised;
                if (raised)
                {
                    ResetBindings();
                }
            });
        }

        /// <summary>
        /// Tells the bound controls to read the whole list again.
        /// </summary>
        public void Reset()
        {
            ResetBindings();
        }
    }
}
