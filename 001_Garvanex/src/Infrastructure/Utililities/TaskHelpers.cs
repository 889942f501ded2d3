using System.Threading;
using System.Threading.Tasks;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Infrastructure.Utililities
{
    public static class TaskHelpers
    {
        /// <summary>
        /// The task, followed by showing the user its failure (on the thread that called this,
        /// where it has a synchronisation context); the returned task ends without a fault.
        /// </summary>
        public static Task HandleAndShowException(Task task)
        {
            var scheduler = SynchronizationContext.Current != null
                ? TaskScheduler.FromCurrentSynchronizationContext()
                : TaskScheduler.Default;
            return task.ContinueWith(t =>
            {
                if (t.Exception != null)
                {
                    DialogUtils.ShowExceptionDialog(t.Exception.GetBaseException(), null);
                }
            }, CancellationToken.None, TaskContinuationOptions.None, scheduler);
        }
    }
}
