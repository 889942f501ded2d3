namespace CentralServer
{
    /// <summary>
    /// The kind of a resource, as permissions, actions and maps refer to it.
    /// </summary>
    public enum ResourceType
    {
        None = 0,
        /// <summary>
        /// Any resource type.
        /// </summary>
        All = 1,
        /// <summary>
        /// The "any resource" placeholder.
        /// </summary>
        ConstAny = 2,
        Server = 3,
        ClusterStation = 4,
        Folder = 5,
        User = 6,
        UserGroup = 7,
        Event = 8,
        Action = 9,
        Device = 10,
        DataChannel = 11,
        ExternalService = 12,
        ExternalServicesGroup = 13,
        Maps = 14,
        GeoMap = 15,
        ImageMap = 16,
        LiveImageCatalogId = 17,
        AccessControl = 18,
        AccessControlSystem = 19,
        AccessControlDoor = 20,
        AccessControlOutput = 21,
        AccessControlPartition = 22,
        AccessControlZone = 23,
        Door = 24,
        Output = 25,
        Partition = 26,
        Zone = 27,
    }
}
