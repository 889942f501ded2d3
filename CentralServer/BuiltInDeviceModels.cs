namespace CentralServer
{
    /// <summary>
    /// The ids of the device models the server's catalog always holds, for the devices the
    /// server makes itself rather than a camera. The client keeps the catalog among the
    /// configuration's objects, whose ids are unique, so these lie in the built-in range apart from
    /// <see cref="SystemId"/>'s.
    /// </summary>
    public static class BuiltInDeviceModels
    {
        /// <summary>
        /// A device whose channels replicate the recordings of another server's channels.
        /// </summary>
        public const int Replication = 10;

        /// <summary>
        /// A device whose channels replicate recordings from files.
        /// </summary>
        public const int FileBasedReplication = 11;
    }
}
