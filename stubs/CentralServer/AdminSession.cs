// Stands in for the central server (it commands cameras and can't be had here): the session a client holds on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using CentralServer;
using AuditData;
using CentralServer.Audit;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Garvanex.Data
{
    /// <summary>
    /// A logged-in user's session on the server at a host: queries, updates and the server's
    /// information. Calls after <see cref="Logout"/> throw NotConnected.
    /// </summary>
    public class AdminSession
    {
        private readonly InMemoryServer _server;
        private readonly int _sessionId;
        private bool _isClosed;

        private AdminSession(string host, InMemoryServer server, User user)
        {
            Host = host;
            _server = server;
            UserId = user.Id;
            _sessionId = server.OpenSession(user);
            // An administrator may manage and view everything; other users administer nothing.
            AdminPermissions = user.UserType == UserTypeManaged.Administrator
                ? Enum.GetValues(typeof(AdminPermissions)).Cast<AdminPermissions>().Aggregate((x, y) => x | y)
                : AdminPermissions.None;
        }

        public string Host { get; }

        /// <summary>
        /// The logged-in user.
        /// </summary>
        public int UserId { get; }

        /// <summary>
        /// What the logged-in user may administer.
        /// </summary>
        public AdminPermissions AdminPermissions { get; }

        /// <summary>
        /// The server the session is on.
        /// </summary>
        public int ServerId
        {
            get { return SystemId.BuiltInCentralServerId; }
        }

        /// <summary>
        /// Logs in to the server at the host; a wrong user name or password throws a
        /// <see cref="CSException"/> with <see cref="Error.LoginFailed"/>.
        /// </summary>
        public static AdminSession Login(string host, string userName, string password)
        {
            InMemoryServer server = InMemoryServer.Get(host);
            return new AdminSession(host, server, server.Login(userName, password));
        }

        public void Logout()
        {
            if (!_isClosed)
            {
                _server.CloseSession(_sessionId);
            }

            _isClosed = true;
        }

        public ObjectResult GetObjects(ObjectRequestEx request)
        {
            return Server.GetObjects(request);
        }

        /// <summary>
        /// Every object of the given types in a database.
        /// </summary>
        public ObjectResult GetObjects(IEnumerable<CSObjectTypes> objectTypes, DatabaseType databaseType)
        {
            return Server.GetObjects(objectTypes, databaseType);
        }

        public UpdateResult Update(UpdateRequest request)
        {
            return Server.Update(request, UserId);
        }

        /// <summary>
        /// The records of the server's audit journal that the filter asks for.
        /// Writes every object of the server's configuration database to a configuration file,
        /// the form <see cref="GetObjectsFromFile"/> reads: JSON of the objects' fields, each
        /// object with its class.
        /// </summary>
        public void SaveConfigurationToFile(string filename)
        {
            List<CSObject> objects = Server.GetObjects(GetAllowedObjectTypes(), DatabaseType.Configuration).Objects.Cast<CSObject>().ToList();
            using (StreamWriter writer = File.CreateText(filename))
            {
                CreateConfigurationFileSerializer().Serialize(writer, objects, typeof(List<CSObject>));
            }
        }

        /// <summary>
        /// Reads the objects of the requested types from a configuration file (the request's value
        /// is the most objects of the type wanted, 0 for all). A file that can't be read or is not
        /// a configuration file throws InvalidRequest.
        /// </summary>
        public static ObjectResult GetObjectsFromFile(string filename, ObjectRequest request)
        {
            List<CSObject> objects;
            try
            {
                using (var reader = new JsonTextReader(File.OpenText(filename)))
                {
                    objects = CreateConfigurationFileSerializer().Deserialize<List<CSObject>>(reader) ?? throw new JsonSerializationException("The file is empty.");
                }
            }
            catch (Exception exception) when (exception is JsonException || exception is IOException || exception is UnauthorizedAccessException)
            {
                throw new CSException(Error.InvalidRequest, "The file is not a configuration file: " + exception.Message);
            }

            return new ObjectResult(request.SelectMany(x => objects.Where(o => (int)o.ObjectType == x.Key).Take(x.Value == 0 ? int.MaxValue : x.Value)));
        }

        /// <summary>
        /// Writes and reads the objects' fields, as the model's serializable classes hold them; a
        /// class is named only where the declared type doesn't give it, and only classes of the
        /// model are read.
        /// </summary>
        private static JsonSerializer CreateConfigurationFileSerializer()
        {
            return JsonSerializer.Create(new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.Auto,
                SerializationBinder = new ModelSerializationBinder(),
                ContractResolver = new DefaultContractResolver { IgnoreSerializableAttribute = false },
            });
        }

        private sealed class ModelSerializationBinder : ISerializationBinder
        {
            public Type BindToType(string assemblyName, string typeName)
            {
                return typeof(CSObject).Assembly.GetType(typeName) ?? throw new JsonSerializationException("The class " + typeName + " is not one of the model's.");
            }

            public void BindToName(Type serializedType, out string assemblyName, out string typeName)
            {
                assemblyName = null;
                typeName = serializedType.FullName;
            }
        }

        /// <summary>
        /// The records of the server's audit journal.
        /// </summary>
        public AuditRecordsResult GetAuditRecords(AuditRecordsFilter filter)
        {
            return Server.GetAuditRecords(filter);
        }

        public ServerVersionInfo GetServerVersionInfo()
        {
            CheckOpen();
            return new ServerVersionInfo(typeof(AdminSession).Assembly.GetName().Version);
        }

        /// <summary>
        /// The licence: the stand-in has none, so no features and no model licences.
        /// </summary>
        public License GetLicense()
        {
            CheckOpen();
            return new License(LicenseTypes.None, Enumerable.Empty<string>(), new Dictionary<ModelLicenses, int>());
        }

        /// <summary>
        /// Whether the licence leaves room for count more objects of a model: never, since the
        /// stand-in has no licence.
        /// </summary>
        public bool CanAddLicense(ModelLicenses modelLicense, int count)
        {
            CheckOpen();
            return false;
        }

        /// <summary>
        /// The object types the server stores.
        /// </summary>
        public IList<CSObjectTypes> GetAllowedObjectTypes()
        {
            CheckOpen();
            return Enum.GetValues(typeof(CSObjectTypes)).Cast<CSObjectTypes>().Where(x => CSObject.GetClass(x) != null).ToList();
        }

        /// <summary>
        /// The resource types each action type accepts as its target.
        /// </summary>
        public IDictionary<ActionTypes, IList<ResourceType>> GetActionTypeMap()
        {
            CheckOpen();
            return ActionTargets.Create();
        }

        /// <summary>
        /// Whether the server runs on this machine, judged by the host it was reached under.
        /// </summary>
        public bool IsConnectedToLocalServer()
        {
            CheckOpen();
            IPAddress address;
            return string.Equals(Host, "localhost", StringComparison.OrdinalIgnoreCase)
                   || string.Equals(Host, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase)
                   || IPAddress.TryParse(Host, out address) && IPAddress.IsLoopback(address);
        }

        /// <summary>
        /// Opens the device's own settings window of a channel: needs the camera.
        /// </summary>
        public void ShowChannelProperties(int windowHandle, string title, int channelId)
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// Opens the analytics settings window of a channel: needs the camera.
        /// </summary>
        public void ShowChannelAnalyticsProperties(int windowHandle, string title, int channelId)
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// Opens the ONVIF imaging settings window of a channel: needs the camera.
        /// </summary>
        public void ShowChannelImagingProperties(int windowHandle, string title, int channelId)
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// What the channel's device reports of its configuration (its digital inputs and
        /// outputs): needs the camera.
        /// </summary>
        public ChannelConfigurationDefinitions GetChannelConfigurationDefinitions(int channelId)
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// Opens the analytics licence window of the server's native plug-in.
        /// </summary>
        public void ShowServerVcaLicenseProperties(int windowHandle, string title)
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// Opens the storage settings window of a server: a native window of the server.
        /// </summary>
        public void ShowServerStorageProperties(int windowHandle, string title, int serverId)
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// Opens the window that sets up the connection of the external audit database: a
        /// native window of the server.
        /// </summary>
        public void ShowExternalAuditConnectionProperties(int windowHandle, string title)
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// Checks the external audit database's schema: needs that database.
        /// </summary>
        public void TestExternalAuditDatabase()
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// Makes the external audit database's schema anew: needs that database.
        /// </summary>
        public void ResetExternalAuditDatabase()
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// The address of the tile server geo maps draw their tiles from; this server has none
        /// configured, so it answers an empty address and geo maps are drawn without tiles.
        /// </summary>
        public string GetGeoMapUrl()
        {
            CheckOpen();
            return string.Empty;
        }

        /// <summary>
        /// The stored server with the address it is reached under: its own address and, when
        /// set, its video-management port. An unknown id throws ObjectNotFound.
        /// </summary>
        public CentralServer.Server GetServerWithConnection(int serverId)
        {
            var server = (CentralServer.Server)GetStored<CentralServer.Server>(serverId).Clone();
            server.Host = server.ServerVmsPort == 0 ? server.ServerIp : server.ServerIp + ":" + server.ServerVmsPort;
            return server;
        }

        /// <summary>
        /// Starts the logged-in user's second-factor check (enabling: the server issues the
        /// user's secret). The second factor is a licensed security feature and the stand-in has
        /// no licence, so it refuses with NotAvailable.
        /// </summary>
        public void StartTwoFactorAuthentication(bool enabling)
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        private InMemoryServer Server
        {
            get
            {
                CheckOpen();
                return _server;
            }
        }

        /// <summary>
        /// The installation files the server keeps for the system upgrade, by package.
        /// </summary>
        public Dictionary<InstallationPackages, InstallationPackageData> GetInstallationPackages()
        {
            CheckOpen();
            return _server.GetInstallationPackages();
        }

        /// <summary>
        /// Stores the installation files for the system upgrade in place of the former ones.
        /// </summary>
        public void SetInstallationPackages(IDictionary<InstallationPackages, InstallationPackageData> packages)
        {
            CheckOpen();
            _server.SetInstallationPackages(packages);
        }

        /// <summary>
        /// The video-analytics rules a channel's camera runs: needs the camera.
        /// </summary>
        public List<VcaRule> GetVcaRules(DeviceChannel channel)
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// The groups of the directory service the server reaches.
        /// </summary>
        public List<ExternalUserGroup> GetExternalUserGroups()
        {
            CheckOpen();
            return _server.GetExternalUserGroups();
        }

        /// <summary>
        /// The status a server reports: the stand-in is the built-in central server, running now;
        /// no other server is connected to it, so they report none (null).
        /// </summary>
        public CentralServer.ArchiveStatistic.ServerStatus GetServerStatus(int serverId)
        {
            CheckOpen();
            if (serverId != SystemId.BuiltInCentralServerId)
            {
                return null;
            }

            return new CentralServer.ArchiveStatistic.ServerStatus { ResourceId = serverId, StatusTime = DateTime.UtcNow.ToOADate() };
        }

        private void CheckOpen()
        {
            if (_isClosed)
            {
                throw new CSException(Error.NotConnected);
            }
        }

        /// <summary>
        /// The PTZ presets the channel's camera offers, as the stored channel holds them; an
        /// unknown channel throws ObjectNotFound.
        /// </summary>
        public List<PTZPresetDef> GetPTZPresets(DeviceChannel channel)
        {
            return GetStoredChannel(channel.Id).GetPtzPresets();
        }

        /// <summary>
        /// The PTZ tours the channel's camera offers, as the stored channel holds them; an unknown
        /// channel throws ObjectNotFound.
        /// </summary>
        public IList<PtzTour> GetPTZTours(DeviceChannel channel)
        {
            return GetStoredChannel(channel.Id).GetPtzTours();
        }

        /// <summary>
        /// The digital inputs an event can watch: the enabled ones, each raising its event when
        /// pressed or when released.
        /// </summary>
        public static List<DigitalInputDef> GetDigitalInputs(IEnumerable<ChannelDigitalInput> inputs)
        {
            return inputs.Where(x => x.IsEnabled)
                .Select(x => new DigitalInputDef
                {
                    Id = x.Id.ToString(),
                    Title = string.IsNullOrEmpty(x.Title) ? x.Id.ToString() : x.Title,
                    Modes = GetContactStates().Select(s => new DigitalInputMode { Id = s, Title = s }).ToList(),
                })
                .ToList();
        }

        /// <summary>
        /// The digital outputs an action can switch: the enabled ones, each to pressed or
        /// released.
        /// </summary>
        public static List<DigitalOutputDef> GetDigitalOutputs(IEnumerable<ChannelDigitalOutput> outputs)
        {
            return outputs.Where(x => x.IsEnabled)
                .Select(x => new DigitalOutputDef
                {
                    Id = x.Id.ToString(),
                    Title = string.IsNullOrEmpty(x.Title) ? x.Id.ToString() : x.Title,
                    Modes = GetContactStates().Select(s => new DigitalOutputMode { Id = s, Title = s }).ToList(),
                })
                .ToList();
        }

        private static IEnumerable<string> GetContactStates()
        {
            return Enum.GetNames(typeof(DeviceDigitalState.States));
        }

        private DeviceChannel GetStoredChannel(int channelId)
        {
            return GetStored<DeviceChannel>(channelId);
        }

        /// <summary>
        /// The stored object of the class and id; an unknown one throws ObjectNotFound.
        /// </summary>
        private T GetStored<T>(int id) where T : CSObject, new()
        {
            var request = new ObjectRequestEx { Resources = { new T { Id = id } } };
            var stored = Server.GetObjects(request).GetCsObjects<T>().FirstOrDefault(x => x.Id == id);
            if (stored == null)
            {
                throw new CSException(Error.ObjectNotFound);
            }

            return stored;
        }

        /// <summary>
        /// Opens the window that sets up an external database's connection: a native window of the
        /// server.
        /// </summary>
        public void ShowExternalDatabaseConnectionProperties(int databaseId, int windowHandle, string title)
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// Checks an external database's schema: needs that database.
        /// </summary>
        public void TestExternalDatabase(int databaseId)
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// Mends an external database's schema so the server can use it: needs that database.
        /// </summary>
        public void RepairExternalDatabase(int databaseId)
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// Makes an external database's schema anew: needs that database.
        /// </summary>
        public void ResetExternalDatabase(int databaseId)
        {
            CheckOpen();
            throw new CSException(Error.NotAvailable);
        }

        /// <summary>
        /// What the server finds at a storage directory's path on its disks; with a password,
        /// whether it unlocks the encrypted archive kept there.
        /// </summary>
        public DirectoryInfoResult GetDirectoryInfo(StorageDirectory directory, string password)
        {
            CheckOpen();
            return LocalDisks.GetDirectoryInfo(directory, password, _server.GetObjects(new[] { CSObjectTypes.StorageDirectory }, DatabaseType.Configuration).GetCsObjects<StorageDirectory>());
        }

        /// <summary>
        /// The disks of a server where its recordings can be written: the stand-in stands for
        /// every server of the installation, all on this machine, so each has this machine's.
        /// </summary>
        public List<RecordingDiskInformation> GetRecordingDisks(int serverId)
        {
            CheckOpen();
            return LocalDisks.GetRecordingDisks();
        }

        /// <summary>
        /// The state of a storage's disks as its directories on this machine show it; null when
        /// the storage has no directory.
        /// </summary>
        public CentralServer.ArchiveStatistic.RecordingDiskStatus GetRecordingDiskStatus(int storageId)
        {
            CheckOpen();
            return LocalDisks.GetRecordingDiskStatus(_server.GetObjects(new[] { CSObjectTypes.StorageDirectory }, DatabaseType.Configuration)
                .GetCsObjects<StorageDirectory>().Where(x => x.StorageId == storageId).ToList());
        }
    }
}
