using System;
using System.Threading;

namespace VMSManagedDevices.Onvif.Clients
{
    /// <summary>
    /// Pulls a device's notifications from its pull point and raises each batch.
    /// </summary>
    public class PullPointEventMonitor
    {
        /// <summary>How long one pull waits at the device for notifications.</summary>
        private static readonly TimeSpan PullTimeout = TimeSpan.FromSeconds(10);
        private readonly IOnvifServices _services;

        public PullPointEventMonitor(IOnvifServices services)
        {
            _services = services;
        }

        public event EventHandler<NotificationMessageEventArgs> MessageReceived;

        public event EventHandler Stopped;

        /// <summary>
        /// Pulls on the calling thread until the token is cancelled (OperationCanceledException) or
        /// a pull fails, raising MessageReceived for each batch that is not empty. Stopped is raised
        /// however it ends.
        /// </summary>
        public void Start(CancellationToken cancellationToken)
        {
            try
            {
                while (true)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    var messages = _services.PullMessages(PullTimeout, cancellationToken);
                    if (messages != null && messages.Length != 0)
                    {
                        MessageReceived?.Invoke(this, new NotificationMessageEventArgs(messages));
                    }
                }
            }
            finally
            {
                Stopped?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
