using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    /// <summary>
    /// The objects of one database, one <see cref="EntityMap{T}"/> per class, with a lookup of
    /// every object by id (the server's ids are unique across types).
    /// </summary>
    public class EntitySet
    {
        private readonly Dictionary<Type, IEntityMap> _maps = new Dictionary<Type, IEntityMap>();
        private Dictionary<int, ICSObject> _index;

        public EntitySet(DatabaseType databaseType)
        {
            DatabaseType = databaseType;
        }

        public DatabaseType DatabaseType { get; }

        /// <summary>
        /// The map of a class, created empty when the set has none yet.
        /// </summary>
        public IEntityMap this[Type type]
        {
            get
            {
                IEntityMap map;
                if (!_maps.TryGetValue(type, out map))
                {
                    map = (IEntityMap)Activator.CreateInstance(typeof(EntityMap<>).MakeGenericType(type), this);
                    _maps.Add(type, map);
                }

                return map;
            }
        }

        /// <summary>
        /// Every object of the set.
        /// </summary>
        public IEnumerable<ICSObject> Items
        {
            get { return _maps.Values.SelectMany(x => x.Items); }
        }

        public EntityMap<T> GetEntityMap<T>() where T : class, ICSObject
        {
            return (EntityMap<T>)this[typeof(T)];
        }

        /// <summary>
        /// The objects of a class; for a base class or interface (Resource, IResource) the objects
        /// of every class deriving from it.
        /// </summary>
        public IReadOnlyDictionary<int, T> GetReadOnlyEntityMap<T>() where T : class
        {
            IEntityMap map;
            if (_maps.TryGetValue(typeof(T), out map) && !_maps.Keys.Any(x => x != typeof(T) && typeof(T).IsAssignableFrom(x)))
            {
                return (IReadOnlyDictionary<int, T>)map;
            }

            return Items.OfType<T>().ToDictionary(x => ((ICSObject)x).Id);
        }

        public bool TryGetItem<T>(int id, out T item) where T : class
        {
            ICSObject found;
            item = Index.TryGetValue(id, out found) ? found as T : null;
            return item != null;
        }

        /// <summary>
        /// Finds an object by id when it is of the given class or derives from it.
        /// </summary>
        public bool TryGetItem(Type type, int id, out object item)
        {
            ICSObject found;
            item = Index.TryGetValue(id, out found) && type.IsInstanceOfType(found) ? found : null;
            return item != null;
        }

        public T GetItemOrDefault<T>(int id) where T : class
        {
            T item;
            TryGetItem(id, out item);
            return item;
        }

        /// <summary>
        /// Adds the object, or replaces the stored one of the same id.
        /// </summary>
        public void SetItem(ICSObject item)
        {
            this[item.GetType()].Set(item);
        }

        public bool RemoveItem(ICSObject item)
        {
            IEntityMap map;
            return _maps.TryGetValue(item.GetType(), out map) && map.Remove(item.Id);
        }

        /// <summary>
        /// Rebuilds the lookup by id, for objects whose ids were changed in place.
        /// </summary>
        public void Reindex()
        {
            _index = Items.ToDictionary(x => x.Id);
        }

        /// <summary>
        /// A copy of the maps of the given classes (of all when null); the objects are copies too
        /// when deep is set, else shared.
        /// </summary>
        public EntitySet Copy(IEnumerable<Type> types, bool deep)
        {
            var copy = new EntitySet(DatabaseType);
            foreach (IEntityMap map in types == null ? _maps.Values : types.Select(x => this[x]))
            {
                IEntityMap target = copy[map.ItemType];
                foreach (ICSObject item in map.Items)
                {
                    target.Set(deep ? (ICSObject)item.Clone() : item);
                }
            }

            return copy;
        }

        internal void Invalidate()
        {
            _index = null;
        }

        private Dictionary<int, ICSObject> Index
        {
            get
            {
                if (_index == null)
                {
                    Reindex();
                }

                return _index;
            }
        }
    }

    /// <summary>
    /// The objects of one class in an <see cref="EntitySet"/>, by id.
    /// </summary>
    public interface IEntityMap
    {
        Type ItemType { get; }

        IEnumerable<ICSObject> Items { get; }

        void Set(ICSObject item);

        bool Remove(int id);

        /// <summary>
        /// Replaces the map's objects of an object type with those a query returned.
        /// </summary>
        void Update(CSObjectTypes objectType, ObjectResult result);
    }

    public class EntityMap<T> : IEntityMap, IReadOnlyDictionary<int, T> where T : class, ICSObject
    {
        private readonly Dictionary<int, T> _items = new Dictionary<int, T>();
        private readonly EntitySet _owner;

        public EntityMap(EntitySet owner)
        {
            _owner = owner;
        }

        public Type ItemType
        {
            get { return typeof(T); }
        }

        IEnumerable<ICSObject> IEntityMap.Items
        {
            get { return _items.Values; }
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public IEnumerable<int> Keys
        {
            get { return _items.Keys; }
        }

        public IEnumerable<T> Values
        {
            get { return _items.Values; }
        }

        public T this[int key]
        {
            get { return _items[key]; }
        }

        public bool ContainsKey(int key)
        {
            return _items.ContainsKey(key);
        }

        public bool TryGetValue(int key, out T value)
        {
            return _items.TryGetValue(key, out value);
        }

        public IEnumerator<KeyValuePair<int, T>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Set(ICSObject item)
        {
            _items[item.Id] = (T)item;
            _owner.Invalidate();
        }

        public bool Remove(int id)
        {
            _owner.Invalidate();
            return _items.Remove(id);
        }

        public void Update(CSObjectTypes objectType, ObjectResult result)
        {
            foreach (int id in _items.Where(x => x.Value.ObjectType == objectType).Select(x => x.Key).ToList())
            {
                _items.Remove(id);
            }

            foreach (T item in result.GetCsObjects(objectType).OfType<T>())
            {
                _items[item.Id] = item;
            }

            _owner.Invalidate();
        }
    }
}
