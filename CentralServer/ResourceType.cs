/*
 * Lists the resource kinds by fixed integer value; VideoWall.Type returns one of them, and the
 * action table maps each action type to the kinds it can target.
 */
namespace CentralServer
{
    /// <summary>
    /// The kind of a resource, as permissions, actions and maps refer to it.
    /// </summary>
    public enum ResourceType
    {
        /// <summary>
        /// As the value 0, None is what an unassigned ResourceType field or default(ResourceType)
        /// holds.
        /// </summary>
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
        Channel = 28,
        DataSource = 29,
        UserButton = 30,
        GsmModem = 31,
        EventCondition = 32,
        Indicator = 33,
        VideoWall = 34,
        VisualGroup = 35,
        EventActionRule = 36,
        MailServer = 37,
        ModbusClient = 38,
        MqttClient = 39,
        Network = 40,
        OnvifServer = 41,
        GlobalEvent = 42,
        Tag = 43,
        LayoutTemplate = 44,
        Layout = 45,
        OpcClientConfig = 46,
        Variable = 47,
        /// <summary>
        /// The numbering is not continuous: after 47 it jumps to 300, then to 1200 and 1201, so the
        /// members do not form a dense range that could index a small array directly.
        /// </summary>
        BolidOrionConfig = 300,
        DataSourceProfile = 1200,
        TimeSeriesDatabase = 1201,
    }
}
