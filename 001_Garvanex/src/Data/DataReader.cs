using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Infrastructure.Extensions;

namespace Garvanex.Data
{
    /// <summary>
    /// The session's copies of the server's objects, one <see cref="EntitySet"/> per database.
    /// A type is read from the server the first time it is asked for, and again after
    /// <see cref="Refresh"/> or after an update that changed objects of that type.
    /// </summary>
    public class DataReader
    {
        private static readonly CSObjectTypes[] AllTypes = Enum.GetValues(typeof(CSObjectTypes)).Cast<CSObjectTypes>()
            .Where(x => CSObject.GetClass(x) != null).ToArray();

        private readonly object _lock = new object();
        private readonly DataManager _dataManager;
        private readonly Dictionary<DatabaseType, EntitySet> _caches = new Dictionary<DatabaseType, EntitySet>();
        private readonly Dictionary<DatabaseType, HashSet<CSObjectTypes>> _loadedTypes = new Dictionary<DatabaseType, HashSet<CSObjectTypes>>();
        private LookupData _lookupData;

        public DataReader(DataManager dataManager)
        {
            _dataManager = dataManager;
            _dataManager.Updated += DataManager_Updated;
        }

        /// <summary>
        /// Every object of the configuration.
        /// </summary>
        public EntitySet Cache
        {
            get { return GetLoadedCache(AllTypes, DatabaseType.Configuration); }
        }

        /// <summary>
        /// Lookups over the configuration's objects, built again after the cache changed.
        /// </summary>
        public LookupData GetLookupData()
        {
            EntitySet cache = Cache;
            lock (_lock)
            {
                return _lookupData ?? (_lookupData = new LookupData(cache));
            }
        }

        /// <summary>
        /// The cached object of a class (or of a class deriving from it), or null.
        /// </summary>
        public T GetCachedItem<T>(int id, DatabaseType databaseType = DatabaseType.Configuration) where T : class
        {
            return GetLoadedCache(GetObjectTypes(typeof(T)), databaseType).GetItemOrDefault<T>(id);
        }

        /// <summary>
        /// The cached objects of a class (or of the classes deriving from it), by id.
        /// </summary>
        public IReadOnlyDictionary<int, T> GetCache<T>(DatabaseType databaseType = DatabaseType.Configuration) where T : class
        {
            return GetLoadedCache(GetObjectTypes(typeof(T)), databaseType).GetReadOnlyEntityMap<T>();
        }

        /// <summary>
        /// The objects of a class as the server holds them now, read past the cache.
        /// </summary>
        public IReadOnlyDictionary<int, T> GetData<T>(DatabaseType databaseType = DatabaseType.Configuration) where T : class
        {
            CSObjectTypes[] types = GetObjectTypes(typeof(T));
            return _dataManager.Do(x => x.GetObjects(types, databaseType)).GetCsObjects<T>().ToDictionary(x => ((ICSObject)x).Id);
        }

        /// <summary>
        /// Reads the objects of the types from the server again.
        /// </summary>
        public void Refresh(IEnumerable<CSObjectTypes> objectTypes, DatabaseType databaseType = DatabaseType.Configuration)
        {
            CSObjectTypes[] types = objectTypes.Where(x => CSObject.GetClass(x) != null).ToArray();
            ObjectResult result = _dataManager.Do(x => x.GetObjects(types, databaseType));
            lock (_lock)
            {
                EntitySet cache = GetEntitySet(databaseType);
                HashSet<CSObjectTypes> loaded = GetLoadedTypes(databaseType);
                _lookupData = null;
                foreach (CSObjectTypes type in types)
                {
                    cache[CSObject.GetClass(type)].Update(type, result);
                    loaded.Add(type);
                }
            }
        }

        public Task RefreshAsync(IEnumerable<CSObjectTypes> objectTypes, DatabaseType databaseType = DatabaseType.Configuration)
        {
            return Task.Run(() => Refresh(objectTypes, databaseType));
        }

        /// <summary>
        /// A set of the database's objects of the types that can be changed without touching the
        /// cache; the objects themselves are shared.
        /// </summary>
        public EntitySet CopyCache(IEnumerable<CSObjectTypes> objectTypes, DatabaseType databaseType = DatabaseType.Configuration)
        {
            CSObjectTypes[] types = objectTypes.Where(x => CSObject.GetClass(x) != null).ToArray();
            EntitySet cache = GetLoadedCache(types, databaseType);
            lock (_lock)
            {
                return cache.Copy(types.Select(CSObject.GetClass), false);
            }
        }

        /// <summary>
        /// A copy of every object of a database, objects included.
        /// </summary>
        public EntitySet DeepCopyCache(DatabaseType databaseType)
        {
            EntitySet cache = GetLoadedCache(AllTypes, databaseType);
            lock (_lock)
            {
                return cache.Copy(null, true);
            }
        }

        /// <summary>
        /// The object types whose class is the given class or derives from it.
        /// </summary>
        private static CSObjectTypes[] GetObjectTypes(Type type)
        {
            return AllTypes.Where(x => type.IsAssignableFrom(CSObject.GetClass(x))).ToArray();
        }

        private EntitySet GetLoadedCache(CSObjectTypes[] objectTypes, DatabaseType databaseType)
        {
            CSObjectTypes[] missing;
            lock (_lock)
            {
                missing = objectTypes.Where(x => !GetLoadedTypes(databaseType).Contains(x)).ToArray();
            }

            if (missing.Length != 0)
            {
                Refresh(missing, databaseType);
            }

            lock (_lock)
            {
                return GetEntitySet(databaseType);
            }
        }

        private EntitySet GetEntitySet(DatabaseType databaseType)
        {
            return _caches.GetOrAdd(databaseType, x => new EntitySet(x));
        }

        private HashSet<CSObjectTypes> GetLoadedTypes(DatabaseType databaseType)
        {
            return _loadedTypes.GetOrAdd(databaseType, x => new HashSet<CSObjectTypes>());
        }

        /// <summary>
        /// The types an update changed are read again when next asked for.
        /// </summary>
        private void DataManager_Updated(UpdateRequest request, UpdateResult result)
        {
            lock (_lock)
            {
                GetLoadedTypes(request.DatabaseType).ExceptWith(request.UpdateRequestObjects.Select(x => x.CSObject.ObjectType));
            }
        }
    }
}
