using System;
using Wcf.MessageContracts.Onvif;

namespace VMSManagedDevices.Onvif.Clients
{
    /// <summary>
    /// One batch of notifications pulled from a device.
    /// </summary>
    public class NotificationMessageEventArgs : EventArgs
    {
        public NotificationMessageEventArgs(NotificationMessageHolderType[] notificationMessages)
        {
            NotificationMessages = notificationMessages;
        }

        public NotificationMessageHolderType[] NotificationMessages { get; }
    }
}
