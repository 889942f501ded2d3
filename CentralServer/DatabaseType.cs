namespace CentralServer
{
    /// <summary>
    /// The server's databases an object is read from or written to.
    /// </summary>
    public enum DatabaseType
    {
        Undefined = 0,
        /// <summary>
        /// The configuration: servers, folders, users, devices, channels, events, actions …
        /// </summary>
        Configuration = 1,
        /// <summary>
        /// The counters' database.
        /// </summary>
        CS_DIR_COUNTERS = 2,
    }
}
