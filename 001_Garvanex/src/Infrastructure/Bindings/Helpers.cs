using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Small helpers of the binding code.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// Runs the action later on the context's thread, or at once when there is no context.
        /// </summary>
        public static void Post(SynchronizationContext context, Action action)
        {
            if (context == null)
            {
                action();
                return;
            }
            context.Post(_ => action(), null);
        }
    
        /// <summary>
        /// Whether the focus is on the form's cancel button, where leaving an unsaved edit must
        /// not be stopped.
        /// </summary>
        public static bool IsCancelButtonFocused(Form form)
        {
            return form?.CancelButton is Control button && button.ContainsFocus;
        }

        /// <summary>
        /// Stops the list from raising ListChanged until the result is disposed; then, when reset
        /// is set, one reset tells the bindings of all the changes at once.
        /// </summary>
        public static IDisposable SuspendListChangedEvents<T>(BindingList<T> list, bool reset)
        {
            var raise = list.RaiseListChangedEvents;
            list.RaiseListChangedEvents = false;
            return new DisposableAction(() =>
            {
                list.RaiseListChangedEvents = raise;
                if (reset)
                {
                    list.ResetBindings();
                }
            });
        }

        /// <summary>
        /// A manager that keeps target holding an item made by create for each item of source.
        /// </summary>
        public static BindingListSynchronizationManager<TSource, TTarget> CreateSynchronizationManager<TSource, TTarget>(BindingList<TSource> source, BindingList<TTarget> target, Func<TSource, TTarget> create)
        {
            return new BindingListSynchronizationManager<TSource, TTarget>(source, target, create);
        }
    }
}
