using System;

namespace CentralServer
{
    /// <summary>
    /// The settings of a send-event-to-client action: the message, where the clients show it and
    /// the sound they play. The users it goes to are the action's ResourceParameterId (0: all).
    /// </summary>
    [Serializable]
    public class SendEventToClientData
    {
        public string Message { get; set; }

        public ClientEventFlags Flags { get; set; }

        public string AudioId { get; set; }
    }
}
