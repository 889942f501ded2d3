using System;
using System.Threading;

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
    }
}
