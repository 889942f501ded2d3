using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Waits on the window thread for the task to end while the windows keep handling their
        /// messages (so a dialog the task shows can run); throws OperationCanceledException when
        /// the token is cancelled first.
        /// </summary>
        public static void WaitWithDoEvents(this Task task, CancellationToken cancellationToken)
        {
            var handle = ((IAsyncResult)task).AsyncWaitHandle;
            while (!task.IsCompleted)
            {
                cancellationToken.ThrowIfCancellationRequested();
                Application.DoEvents();
                handle.WaitOne(10);
            }
        }
    }
}
