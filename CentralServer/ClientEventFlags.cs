using System;

namespace CentralServer
{
    /// <summary>
    /// How the clients show an event a send-event-to-client action sends them.
    /// </summary>
    [Flags]
    public enum ClientEventFlags
    {
        None = 0,
        MessageBox = 1,
        AlertPane = 2,
        NotificationPane = 4,
        MobileApp = 8,
        PlayAudio = 16,
    }
}
