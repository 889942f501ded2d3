// Stands in for the central server (it commands cameras and can't be had here): the objects, users and update logic it keeps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using CentralServer;
using AuditData;
using CentralServer.Audit;

namespace Garvanex.Data
{
    /// <summary>
    /// One server held in memory: its objects per database and type, its users' password hashes,
    /// and the next id it hands out. All calls are serialized.
    /// </summary>
    internal sealed class InMemoryServer
    {
        private static readonly Dictionary<string, InMemoryServer> Servers = new Dictionary<string, InMemoryServer>(StringComparer.OrdinalIgnoreCase);

        private readonly object _lock = new object();
        private Dictionary<DatabaseType, EntitySet> _databases = new Dictionary<DatabaseType, EntitySet>();
        private Dictionary<int, string> _passwordHashes = new Dictionary<int, string>();
        private int _nextId = SystemId.FirstUserObjectId;
        private readonly List<AuditRecord> _auditRecords = new List<AuditRecord>();

        private InMemoryServer()
        {
            SeedData.Seed(this);
        }

        /// <summary>
        /// The server reached under a host name; each host name reaches its own server, created
        /// with the seed data at the first connection.
        /// </summary>
        public static InMemoryServer Get(string host)
        {
            lock (Servers)
            {
                InMemoryServer server;
                if (!Servers.TryGetValue(host, out server))
                {
                    server = new InMemoryServer();
                    Servers.Add(host, server);
                }

                return server;
            }
        }

        /// <summary>
        /// The enabled user with this login name and password; a wrong pair throws LoginFailed.
        /// </summary>
        public User Login(string userName, string password)
        {
            lock (_lock)
            {
                User user = GetDatabase(DatabaseType.Configuration).GetEntityMap<User>().Values
                    .FirstOrDefault(x => string.Equals(x.Title, userName, StringComparison.OrdinalIgnoreCase));
                string hash;
                if (user == null || !user.Enabled || !_passwordHashes.TryGetValue(user.Id, out hash) || hash != Hash(user.Id, password))
                {
                    WriteLoginAuditRecord(user?.Id ?? 0, userName, Error.LoginFailed);
                    throw new CSException(Error.LoginFailed);
                }

                WriteLoginAuditRecord(user.Id, userName, Error.None);

                return (User)user.Clone();
            }
        }

        /// <summary>
        /// Copies of every stored object of the given types.
        /// </summary>
        public ObjectResult GetObjects(IEnumerable<CSObjectTypes> objectTypes, DatabaseType databaseType)
        {
            lock (_lock)
            {
                var types = new HashSet<CSObjectTypes>(objectTypes);
                return new ObjectResult(GetDatabase(databaseType).Items
                    .Where(x => types.Contains(x.ObjectType))
                    .Select(Copy));
            }
        }

        /// <summary>
        /// Copies of the requested resources, and of the objects of the requested types: those
        /// that belong to one of the resources, and all objects of types that belong to none.
        /// </summary>
        public ObjectResult GetObjects(ObjectRequestEx request)
        {
            lock (_lock)
            {
                EntitySet database = GetDatabase(request.DatabaseType);
                var ids = new HashSet<int>(request.Resources.Select(x => x.Id));
                var types = new HashSet<CSObjectTypes>(request.ObjectTypes);
                var objects = new List<ICSObject>();
                foreach (ICSObject item in database.Items)
                {
                    var owned = item as IResourceOwned;
                    if (ids.Contains(item.Id) && request.Resources.Any(x => x.Id == item.Id && x.ObjectType == item.ObjectType)
                        || types.Contains(item.ObjectType) && (owned == null || ids.Contains(owned.ResourceId)))
                    {
                        objects.Add(Copy(item));
                    }
                }

                return new ObjectResult(objects);
            }
        }

        /// <summary>
        /// Applies the request as one step on a copy of the database, which replaces the database
        /// only when every change applied. Added objects get stored ids, and every id field of the
        /// request's objects that holds one of their temporary ids gets the stored id. The audit
        /// journal gets a record of the user's for each object added, changed or deleted; the
        /// server's own changes (no user) are not written there.
        /// </summary>
        public UpdateResult Update(UpdateRequest request, int? userId)
        {
            lock (_lock)
            {
                EntitySet database = GetDatabase(request.DatabaseType).Copy(null, true);
                var passwordHashes = new Dictionary<int, string>(_passwordHashes);
                int nextId = _nextId;

                var newIds = new Dictionary<int, int>();
                var auditRecords = new List<AuditRecord>();
                var devices = new Dictionary<Device, bool>();
                foreach (UpdateRequestObject item in request.UpdateRequestObjects.Where(x => x.Operation == RequestOperationType.Add))
                {
                    if (item.CSObject.Id < 0)
                    {
                        if (newIds.ContainsKey(item.CSObject.Id))
                        {
                            throw new CSException(Error.InvalidRequest, "The temporary id " + item.CSObject.Id + " is used twice.");
                        }

                        newIds.Add(item.CSObject.Id, nextId++);
                    }
                }

                foreach (UpdateRequestObject item in request.UpdateRequestObjects)
                {
                    ICSObject csObject = Copy(item.CSObject);
                    ReplaceIds(csObject, newIds);
                    ICSObject stored;
                    database.TryGetItem(csObject.Id, out stored);
                    switch (item.Operation)
                    {
                        case RequestOperationType.Add:
                            if (csObject.Id == 0)
                            {
                                csObject.Id = nextId++;
                            }
                            else if (item.CSObject.Id > 0)
                            {
                                throw new CSException(Error.InvalidRequest, "An added object must be new.");
                            }

                            ((CSObject)csObject).IsSystemObject = false;
                            auditRecords.Add(NewObjectAuditRecord(0, csObject, userId ?? 0));
                            break;
                        case RequestOperationType.Update:
                            if (stored == null || stored.GetType() != csObject.GetType())
                            {
                                throw new CSException(Error.ObjectNotFound);
                            }

                            ((CSObject)csObject).IsSystemObject = stored.IsSystemObject;
                            auditRecords.Add(NewObjectAuditRecord(1, csObject, userId ?? 0));
                            auditRecords[auditRecords.Count - 1].Text1 = string.Join(", ", GetChangedProperties(stored, csObject));
                            break;
                        case RequestOperationType.Delete:
                            if (stored == null)
                            {
                                throw new CSException(Error.ObjectNotFound);
                            }

                            if (stored.IsSystemObject)
                            {
                                throw new CSException(Error.SystemObject);
                            }

                            database.RemoveItem(stored);
                            passwordHashes.Remove(stored.Id);
                            auditRecords.Add(NewObjectAuditRecord(2, stored, userId ?? 0));
                            continue;
                        default:
                            throw new CSException(Error.InvalidRequest);
                    }

                    var user = csObject as User;
                    if (user?.Password != null)
                    {
                        passwordHashes[user.Id] = Hash(user.Id, user.Password);
                        user.Password = null;
                    }

                    // The server keeps an access control system's password to connect with and
                    // tells the client only that one is set.
                    var accessControl = csObject as AccessControlConfig;
                    if (accessControl?.Password != null)
                    {
                        accessControl.IsPasswordSet = true;
                    }

                    database.SetItem(csObject);
                    if (csObject is Device device)
                    {
                        devices.Add(device, item.Operation == RequestOperationType.Add);
                    }
                }

                foreach (var device in devices)
                {
                    AddOrMoveChannels(database, device.Key, device.Value, ref nextId);
                }

                _databases[request.DatabaseType] = database;
                _passwordHashes = passwordHashes;
                _nextId = nextId;
                if (userId != null)
                {
                    auditRecords.ForEach(AddAuditRecord);
                }
                return new UpdateResult(newIds);
            }
        }

        /// <summary>
        /// As the central server does for its drivers: an added device (unless the request brought
        /// its channels) gets the channels its model gives, on the device's server; a device moved
        /// to another server takes its channels along.
        /// </summary>
        private static void AddOrMoveChannels(EntitySet database, Device device, bool isAdded, ref int nextId)
        {
            var channels = database.GetEntityMap<DeviceChannel>().Values.Where(x => x.ParentId == device.Id).ToList();
            foreach (var channel in channels)
            {
                channel.ServerId = device.ParentId;
            }

            var count = isAdded && channels.Count == 0 ? database.GetItemOrDefault<DeviceModelWrapper>(device.ModelId)?.ChannelCount ?? 0 : 0;
            for (int i = 0; i < count; i++)
            {
                database.SetItem(new DeviceChannel
                {
                    Id = nextId++,
                    Title = count == 1 ? device.Title : device.Title + " " + (i + 1),
                    FolderId = device.FolderId,
                    ParentId = device.Id,
                    ServerId = device.ParentId,
                    DeviceModelId = device.ModelId,
                    // Seconds without video before the channel counts as lost (its page takes 5 to 300).
                    VideoLostTime = 10,
                });
            }
        }

        /// <summary>
        /// Opens a session of the user: the session is stored until it is closed. Returns its id.
        /// </summary>
        public int OpenSession(User user)
        {
            lock (_lock)
            {
                var session = new UserSession { Id = _nextId++, Title = user.Title, UserId = user.Id, IsSystemObject = true };
                GetDatabase(DatabaseType.Configuration).SetItem(session);
                return session.Id;
            }
        }

        public void CloseSession(int sessionId)
        {
            lock (_lock)
            {
                UserSession session;
                if (GetDatabase(DatabaseType.Configuration).TryGetItem(sessionId, out session))
                {
                    GetDatabase(DatabaseType.Configuration).RemoveItem(session);
                }
            }
        }

        /// <summary>
        /// Copies of the audit journal's records the filter asks for: those of its period (an end
        /// at 0 is open), of its events, servers, users and resources (either resource slot), and
        /// of one of its classes (an empty list asks for all), in its order, at most its limit of
        /// them (0: no limit).
        /// </summary>
        public AuditRecordsResult GetAuditRecords(AuditRecordsFilter filter)
        {
            lock (_lock)
            {
                IEnumerable<AuditRecord> records = _auditRecords.Where(x =>
                    (filter.DateFrom == 0 || x.Timestamp >= filter.DateFrom) && (filter.DateTo == 0 || x.Timestamp <= filter.DateTo)
                    && (filter.Events.Count == 0 || filter.Events.Contains(x.EventId))
                    && (filter.Servers.Count == 0 || filter.Servers.Contains(x.ServerId))
                    && (filter.Users.Count == 0 || filter.Users.Contains(x.UserId))
                    && (filter.Resources.Count == 0 || filter.Resources.Contains(x.ResourceId1) || filter.Resources.Contains(x.ResourceId2))
                    && (filter.Classes.Count == 0 || filter.Classes.Any(c => IsOfClass(x, c))));
                records = filter.OrderBy == AuditRecordsOrder.ByTimestampAscenging
                    ? records.OrderBy(x => x.Timestamp).ThenBy(x => x.Id)
                    : records.OrderByDescending(x => x.Timestamp).ThenByDescending(x => x.Id);
                if (filter.RecordLimit > 0)
                {
                    records = records.Take(filter.RecordLimit);
                }

                return new AuditRecordsResult { AuditRecords = records.Select(Copy).ToList() };
            }
        }

        private static AuditRecord Copy(AuditRecord x)
        {
            return new AuditRecord
            {
                Id = x.Id, Timestamp = x.Timestamp, ServerId = x.ServerId, UserId = x.UserId, UserName = x.UserName, Result = x.Result,
                EventId = x.EventId, ResourceId1 = x.ResourceId1, ResourceTitle1 = x.ResourceTitle1, ResourceId2 = x.ResourceId2,
                ResourceTitle2 = x.ResourceTitle2, Text1 = x.Text1, Text2 = x.Text2, Text3 = x.Text3, Number1 = x.Number1,
                Number2 = x.Number2, Number3 = x.Number3, Date1 = x.Date1, Date2 = x.Date2, Date3 = x.Date3,
                RemoteAddress = x.RemoteAddress, ConnectionType = x.ConnectionType, ConnectionId = x.ConnectionId
            };
        }

        /// <summary>
        /// The journals' classes: a server's records are those a server wrote, a user's those
        /// about a user of the server, the problems those of what failed.
        /// </summary>
        private static bool IsOfClass(AuditRecord record, int recordClass)
        {
            switch (recordClass)
            {
                case AuditRecordClasses.Servers:
                    return record.ServerId != 0;
                case AuditRecordClasses.Users:
                    return record.UserId != 0;
                case AuditRecordClasses.Problems:
                    return record.Result != 0;
                default:
                    throw new CSException(Error.InvalidRequest, "No audit record class has the number " + recordClass + ".");
            }
        }

        /// <summary>
        /// Stores a built-in object as the seed data gives it.
        /// </summary>
        internal void AddSystemObject(CSObject csObject, DatabaseType databaseType)
        {
            csObject.IsSystemObject = true;
            GetDatabase(databaseType).SetItem(csObject);
        }

        internal void SetPassword(int userId, string password)
        {
            _passwordHashes[userId] = Hash(userId, password);
        }

        /// <summary>
        /// Adds a login record of the built-in central server to the audit journal; its start
        /// time (Date1) is the time of the login.
        /// </summary>
        private void WriteLoginAuditRecord(int userId, string userName, Error result)
        {
            AuditRecord record = NewAuditRecord(EventType.ClientLogin, userId, userName);
            record.Date1 = record.Timestamp;
            record.Result = (int)result;
            AddAuditRecord(record);
        }

        /// <summary>
        /// A record of the built-in central server, written now.
        /// </summary>
        private static AuditRecord NewAuditRecord(EventType eventId, int userId, string userName)
        {
            return new AuditRecord
            {
                EventId = eventId,
                Timestamp = DateTime.UtcNow.ToOADate(),
                ServerId = SystemId.BuiltInCentralServerId,
                UserId = userId,
                UserName = userName
            };
        }

        private void AddAuditRecord(AuditRecord record)
        {
            record.Id = _auditRecords.Count + 1;
            _auditRecords.Add(record);
        }

        /// <summary>
        /// The events of an object's addition, change and deletion: those of servers, maps, data
        /// sources and user profiles are their own; the journal has none for the other objects,
        /// which are written with the servers' events.
        /// </summary>
        private static readonly Dictionary<CSObjectTypes, EventType[]> ObjectChangeEvents = new Dictionary<CSObjectTypes, EventType[]>
        {
            { CSObjectTypes.Server, new[] { EventType.AddServer, EventType.UpdateServer, EventType.DeleteServer } },
            { CSObjectTypes.Maps, new[] { EventType.AddMap, EventType.UpdateMap, EventType.DeleteMap } },
            { CSObjectTypes.DataSource, new[] { EventType.AddDataSource, EventType.UpdateDataSource, EventType.DeleteDataSource } },
            { CSObjectTypes.UserProfile, new[] { EventType.AddUserProfile, EventType.UpdateUserProfile, EventType.DeleteUserProfile } },
        };

        /// <summary>
        /// The user's record of an object's addition (0), change (1) or deletion (2): the object
        /// in the first resource slot, with its title when it has one.
        /// </summary>
        private AuditRecord NewObjectAuditRecord(int change, ICSObject csObject, int userId)
        {
            EventType[] events;
            if (!ObjectChangeEvents.TryGetValue(csObject.ObjectType, out events))
            {
                events = ObjectChangeEvents[CSObjectTypes.Server];
            }

            User user;
            GetDatabase(DatabaseType.Configuration).TryGetItem(userId, out user);
            AuditRecord record = NewAuditRecord(events[change], userId, user?.Title);
            record.ResourceId1 = csObject.Id;
            record.ResourceTitle1 = (csObject as IResource)?.Title;
            return record;
        }

        /// <summary>
        /// The names of the public properties whose values differ between the stored object and
        /// its new state; lists differ when their items do.
        /// </summary>
        private static IEnumerable<string> GetChangedProperties(ICSObject stored, ICSObject changed)
        {
            foreach (PropertyInfo property in changed.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }

                object before = property.GetValue(stored);
                object after = property.GetValue(changed);
                bool same = before is System.Collections.IEnumerable list && !(before is string) && after is System.Collections.IEnumerable
                    ? list.Cast<object>().SequenceEqual(((System.Collections.IEnumerable)after).Cast<object>())
                    : Equals(before, after);
                if (!same)
                {
                    yield return property.Name;
                }
            }
        }

        private EntitySet GetDatabase(DatabaseType databaseType)
        {
            EntitySet database;
            if (!_databases.TryGetValue(databaseType, out database))
            {
                database = new EntitySet(databaseType);
                _databases.Add(databaseType, database);
            }

            return database;
        }

        /// <summary>
        /// The server hands out and takes in copies, so that a client's object and the stored one
        /// never share state.
        /// </summary>
        private static ICSObject Copy(ICSObject csObject)
        {
            return (ICSObject)csObject.Clone();
        }

        /// <summary>
        /// Replaces temporary ids in the object's int fields and int lists.
        /// </summary>
        private static void ReplaceIds(ICSObject csObject, IReadOnlyDictionary<int, int> newIds)
        {
            if (newIds.Count == 0)
            {
                return;
            }

            foreach (PropertyInfo property in csObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                int newId;
                if (property.PropertyType == typeof(int) && property.CanWrite && property.GetIndexParameters().Length == 0
                    && newIds.TryGetValue((int)property.GetValue(csObject), out newId))
                {
                    property.SetValue(csObject, newId);
                }
                else if (typeof(IList<int>).IsAssignableFrom(property.PropertyType))
                {
                    var ids = (IList<int>)property.GetValue(csObject);
                    for (int i = 0; ids != null && i < ids.Count; i++)
                    {
                        if (newIds.TryGetValue(ids[i], out newId))
                        {
                            ids[i] = newId;
                        }
                    }
                }
            }
        }

        private static string Hash(int userId, string password)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(userId + ":" + password)));
            }
        }

        /// <summary>
        /// The installation files stored for the system upgrade, copied so callers can't change
        /// the store.
        /// </summary>
        public Dictionary<InstallationPackages, InstallationPackageData> GetInstallationPackages()
        {
            lock (_lock)
            {
                return _installationPackages.ToDictionary(x => x.Key, x => CopyPackage(x.Value));
            }
        }

        /// <summary>
        /// Replaces the stored installation files; a null entry (a package the licence doesn't
        /// offer) stores nothing.
        /// </summary>
        public void SetInstallationPackages(IDictionary<InstallationPackages, InstallationPackageData> packages)
        {
            lock (_lock)
            {
                _installationPackages = packages.Where(x => x.Value != null).ToDictionary(x => x.Key, x => CopyPackage(x.Value));
            }
        }

        private static InstallationPackageData CopyPackage(InstallationPackageData data)
        {
            return new InstallationPackageData { Path = data.Path, Md5 = data.Md5, Version = data.Version, OriginalFileName = data.OriginalFileName };
        }

        private Dictionary<InstallationPackages, InstallationPackageData> _installationPackages = new Dictionary<InstallationPackages, InstallationPackageData>();

        /// <summary>
        /// The groups of the directory service the server reaches, copied so callers can't change
        /// the store.
        /// </summary>
        public List<ExternalUserGroup> GetExternalUserGroups()
        {
            lock (_lock)
            {
                return _externalUserGroups.Select(x => new ExternalUserGroup { FullName = x.FullName }).ToList();
            }
        }

        /// <summary>
        /// Puts a group in the directory service the server reaches (no directory can be had here).
        /// </summary>
        public void AddExternalUserGroup(ExternalUserGroup group)
        {
            lock (_lock)
            {
                _externalUserGroups.Add(new ExternalUserGroup { FullName = group.FullName });
            }
        }

        private readonly List<ExternalUserGroup> _externalUserGroups = new List<ExternalUserGroup>();
    }
}
