using System;
using System.Collections.Generic;
using System.Threading;

namespace Garvanex.Infrastructure.Extensions
{
    /// <summary>
    /// Runs work later on the current thread's synchronization context (the UI message loop).
    /// </summary>
    public static class ScheduledAction
    {
        private static readonly HashSet<Action> Pending = new HashSet<Action>();

        /// <summary>
        /// Posts the action unless the same action (same method on the same object) is already
        /// waiting, so a burst of posts runs it once. Without a context it runs at once.
        /// </summary>
        public static void PostOnce(Action action)
        {
            var context = SynchronizationContext.Current;
            if (context == null)
            {
                action();
                return;
            }
            lock (Pending)
            {
                if (!Pending.Add(action))
                {
                    return;
                }
            }
            context.Post(_ =>
            {
                lock (Pending)
                {
                    Pending.Remove(action);
                }
                action();
            }, null);
        }
    }
}
