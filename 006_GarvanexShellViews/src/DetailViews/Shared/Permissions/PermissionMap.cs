using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// Granted verbs grouped by the id of the row they show in (the resource on a user's page, the
    /// user on a resource's page), as the key selector picks it.
    /// </summary>
    public class PermissionMap : IEnumerable<KeyValuePair<int, IReadOnlyCollection<PermissionBinding>>>
    {
        private readonly Func<PermissionBinding, int> _keySelector;
        private readonly Dictionary<int, HashSet<PermissionBinding>> _map = new Dictionary<int, HashSet<PermissionBinding>>();

        public PermissionMap(Func<PermissionBinding, int> keySelector)
        {
            _keySelector = keySelector;
        }

        /// <summary>
        /// The ids of the rows that hold at least one verb.
        /// </summary>
        public IEnumerable<int> Keys => _map.Keys;

        public void AddPermission(PermissionBinding permission)
        {
            var key = _keySelector(permission);
            HashSet<PermissionBinding> permissions;
            if (!_map.TryGetValue(key, out permissions))
            {
                permissions = new HashSet<PermissionBinding>();
                _map.Add(key, permissions);
            }

            permissions.Add(permission);
        }

        public void RemovePermission(PermissionBinding permission)
        {
            var key = _keySelector(permission);
            HashSet<PermissionBinding> permissions;
            if (_map.TryGetValue(key, out permissions) && permissions.Remove(permission) && permissions.Count == 0)
            {
                _map.Remove(key);
            }
        }

        /// <summary>
        /// Drops every verb of one row.
        /// </summary>
        public void RemoveKey(int key)
        {
            _map.Remove(key);
        }

        public bool Contains(PermissionBinding permission)
        {
            HashSet<PermissionBinding> permissions;
            return _map.TryGetValue(_keySelector(permission), out permissions) && permissions.Contains(permission);
        }

        public void Clear()
        {
            _map.Clear();
        }

        /// <summary>
        /// Whether both maps grant the same verbs.
        /// </summary>
        public bool SetEquals(PermissionMap other)
        {
            return _map.Count == other._map.Count
                && _map.All(x => other._map.TryGetValue(x.Key, out var permissions) && permissions.SetEquals(x.Value));
        }

        public IEnumerator<KeyValuePair<int, IReadOnlyCollection<PermissionBinding>>> GetEnumerator()
        {
            return _map.Select(x => new KeyValuePair<int, IReadOnlyCollection<PermissionBinding>>(x.Key, x.Value)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
