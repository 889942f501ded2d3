namespace CentralServer
{
    /// <summary>
    /// How the connection to a mail server is secured.
    /// </summary>
    public enum MailServerSecurityMode
    {
        /// <summary>
        /// A plain connection.
        /// </summary>
        None = 0,

        /// <summary>
        /// A connection secured from its start (SSL/TLS).
        /// </summary>
        Ssl = 1,

        /// <summary>
        /// A plain connection that the client secures with STARTTLS.
        /// </summary>
        StartTls = 2,
    }
}
