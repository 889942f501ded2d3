using System;
using System.ComponentModel;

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
            var raised = list.RaiseListChangedEvents;
            list.RaiseListChangedEvents = false;
            return new Resumer(() =>
            {
                list.RaiseListChangedEvents = raised;
                if (reset && raised)
                {
                    list.ResetBindings();
                }
            });
        }

        private sealed class Resumer : IDisposable
        {
            private System.Action _resume;

            public Resumer(System.Action resume)
            {
                _resume = resume;
            }

            public void Dispose()
            {
                _resume?.Invoke();
                _resume = null;
            }
        }
    }
}
