using System;

namespace CentralServer
{
    /// <summary>
    /// A mail server the server sends e-mail messages through.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.MailServer)]
    public class MailServer : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.MailServer; }
        }

        public string Host { get; set; }

        public int Port { get; set; }

        public MailServerSecurityMode SecurityMode { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// The sender address of the mails sent through the server.
        /// </summary>
        public string Sender { get; set; }

        /// <summary>
        /// How many messages are gathered into one mail; 0 sends each on its own.
        /// </summary>
        public int AggregationCount { get; set; }

        /// <summary>
        /// How long, in seconds, messages are gathered before the mail is sent.
        /// </summary>
        public int AggregationTime { get; set; }
    }
}
