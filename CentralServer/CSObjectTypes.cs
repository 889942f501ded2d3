namespace CentralServer
{
    /// <summary>
    /// The kinds of object the central server stores. The numbers are the ones the server and the
    /// client agree on.
    /// </summary>
    public enum CSObjectTypes
    {
        /// <summary>
        /// Any object type.
        /// </summary>
        Iid_Any = 0,
        Root = 1,
        System = 2,
        Server = 3,
        ServerVersion = 4,
        ServerStorage = 5,
        Cluster = 6,
        /// <summary>
        /// A folder of resources.
        /// </summary>
        UserFolder = 7,
        User = 8,
        UserGroup = 9,
        UserProfile = 10,
        AdministrationProfile = 11,
        Policies = 12,
        /// <summary>
        /// A resource known only by its id and title.
        /// </summary>
        NIObjTyp_Resource = 13,
        NIObjTyp_ResourceGroup = 14,
        Relation = 15,
        ResourceIcon = 16,
        Event = 17,
        Action = 18,
        Device = 19,
        DeviceChannel = 20,
        ChannelDetail = 21,
        DataSource = 22,
        ReadableRecordingConfiguration = 23,
        ExternalService = 24,
        ExternalServicesGroup = 25,
        ExternalDatabase = 26,
        VAHistoryDatabase = 27,
        AccessControlConfig = 28,
        Maps = 29,
        ConfigurationMapObject = 30,
        ConfigurationMapImageItem = 31,
        IMLocalStorageParameters = 32,
        UserButton = 33,
        WebPage = 34,
        ClientUnit = 35,
        /// <summary>
        /// A group of a directory service whose members are users of the server.
        /// </summary>
        UserGroupLdap = 36,
        DataChannel = 37,
        GsmModem = 38,
        EventCondition = 39,
        Indicator = 40,
        VideoWall = 41,
        VisualGroup = 42,
        EventActionRule = 43,
        MailServer = 44,
        ModbusClient = 45,
        MqttClient = 46,
        Network = 47,
        OnvifServer = 48,
        GlobalEvent = 49,
        Tag = 50,
        LayoutTemplate = 51,
        Layout = 52,
        OpcClientConfig = 53,
        Variable = 54,
        EventSchedule = 55,
        SharedChannel = 56,
        Report = 57,
        QuickAccessItem = 58,
        ScheduledPermission = 59,
        SoftwareCounter = 60,
        /// <summary>
        /// A subject of recognition (a face or a licence plate); its kinds are subclasses.
        /// </summary>
        Subject = 61,
        RecordingProfile = 62,
        RecordingSchedule = 63,
        /// <summary>
        /// A track the servers follow and report.
        /// </summary>
        Track = 64,
        /// <summary>
        /// A user's open session on the server.
        /// </summary>
        UserSession = 65,
        /// <summary>
        /// A resource linked into a folder besides its own folder.
        /// </summary>
        ResourceFolderRelation = 66,
        /// <summary>
        /// A calendar that gives chosen dates the schedule of another day.
        /// </summary>
        UserCalendar = 67,
        /// <summary>
        /// An identity provider users can log in through.
        /// </summary>
        OAuth2AuthProvider = 68,
        /// <summary>
        /// The permissions of a user or user group on one resource.
        /// </summary>
        ResourcePermission = 69,
        /// <summary>
        /// An overlay drawn over a channel's video, stored with the channel.
        /// </summary>
        ChannelItem = 70,
        /// <summary>
        /// A device model of the catalog the server's drivers make up; the server holds it, the
        /// client only reads it.
        /// </summary>
        DeviceModel = 71,
        /// <summary>
        /// The connection to a Bolid Orion alarm panel.
        /// </summary>
        BolidOrionConfig = 300,
        /// <summary>
        /// A directory of a server's storage where the server writes its recordings.
        /// </summary>
        StorageDirectory = 900,
        /// How a data source's text is read into records, and the time-series database they go to.
        /// </summary>
        DataSourceProfile = 1200,
        /// <summary>
        /// A time-series database the servers keep records in.
        /// </summary>
        TimeSeriesDatabase = 1201,
    }
}
