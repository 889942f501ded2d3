namespace CentralServer
{
    /// <summary>
    /// Ids of the objects every server is created with.
    /// </summary>
    public static class SystemId
    {
        public const int BuiltInCentralServerId = 1;

        /// <summary>
        /// The root folder; built-in resources sit in it.
        /// </summary>
        public const int SystemFolderId = 2;

        /// <summary>
        /// The folder new resources go into unless set otherwise.
        /// </summary>
        public const int DefaultFolderId = 3;

        /// <summary>
        /// The user of connections made without logging in.
        /// </summary>
        public const int AnonymousUserId = 4;

        public const int PoliciesId = 5;

        /// <summary>
        /// Ids below this one are kept for built-in objects.
        /// </summary>
        public const int FirstUserObjectId = 100;
    }
}
