using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Garvanex.Infrastructure.Annotations;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// The base of the view models. Besides the setters that raise PropertyChanged, it publishes the
    /// changes of auto-implemented properties: NotifyProperties compares each one's value with the
    /// value it saw last and raises PropertyChanged for those that differ, leaving out the ones marked
    /// [NotifyPropertyChanged(false)]; forced, it raises PropertyChanged for every public property.
    /// </summary>
    public abstract class ViewModel : PropertyChangedNotifier
    {
        private static readonly ConcurrentDictionary<Type, NotifiedProperties> PropertiesByType = new ConcurrentDictionary<Type, NotifiedProperties>();

        private readonly Dictionary<string, object> _notifiedValues = new Dictionary<string, object>();

        /// <summary>
        /// Raises PropertyChanged with an empty name: every property may have changed.
        /// </summary>
        public void RaisePropertyChanged()
        {
            OnPropertyChanged(string.Empty);
        }

        [NotifyPropertyChangedInvocator]
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string property = null)
        {
            if (!SetField(ref field, value))
            {
                return false;
            }
            OnPropertyChanged(property);
            return true;
        }

        protected bool SetProperty<T>(Func<T> getter, Action<T> setter, T value, [CallerMemberName] string property = null)
        {
            if (EqualityComparer<T>.Default.Equals(getter(), value))
            {
                return false;
            }
            setter(value);
            OnPropertyChanged(property);
            return true;
        }

        /// <summary>
        /// Raises PropertyChanged for every auto-implemented property whose value differs from the one
        /// seen at the last call (values are read from the backing fields, so no getter runs), or,
        /// forced, for every public property.
        /// </summary>
        protected virtual void NotifyProperties(bool force = false)
        {
            var properties = PropertiesByType.GetOrAdd(GetType(), type => new NotifiedProperties(type));
            if (force)
            {
                foreach (var name in properties.All)
                {
                    OnPropertyChanged(name);
                }
                return;
            }
            foreach (var field in properties.AutoImplemented)
            {
                var value = field.Value.GetValue(this);
                var seen = _notifiedValues.TryGetValue(field.Key, out var oldValue);
                _notifiedValues[field.Key] = value;
                if (seen && !Equals(oldValue, value))
                {
                    OnPropertyChanged(field.Key);
                }
            }
        }

        private sealed class NotifiedProperties
        {
            public NotifiedProperties(Type type)
            {
                var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                    .ToArray();
                All = properties.Select(p => p.Name).Distinct().ToArray();
                AutoImplemented = properties
                    .Where(p => p.GetCustomAttribute<NotifyPropertyChangedAttribute>()?.RaiseEvent != false)
                    .Select(p => new KeyValuePair<string, FieldInfo>(p.Name, GetBackingField(p)))
                    .Where(p => p.Value != null)
                    .ToArray();
            }

            public string[] All { get; }

            public KeyValuePair<string, FieldInfo>[] AutoImplemented { get; }

            private static FieldInfo GetBackingField(PropertyInfo property)
            {
                return property.DeclaringType.GetField("<" + property.Name + ">k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
            }
        }
    }
}
