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
    /// The base of the view models. Besides the setters that raise PropertyChanged, it can publish
    /// the changes of plain properties: NotifyProperties compares each public property with the value
    /// it saw last and raises PropertyChanged for those that differ.
    /// </summary>
    public abstract class ViewModel : PropertyChangedNotifier
    {
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> NotifiedProperties = new ConcurrentDictionary<Type, PropertyInfo[]>();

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
        /// Raises PropertyChanged for every public property whose value differs from the one seen at
        /// the last call, or for all of them when forced. Properties marked
        /// [NotifyPropertyChanged(false)] are left out.
        /// </summary>
        protected virtual void NotifyProperties(bool force = false)
        {
            foreach (var property in NotifiedProperties.GetOrAdd(GetType(), GetNotifiedProperties))
            {
                var value = property.GetValue(this);
                var seen = _notifiedValues.TryGetValue(property.Name, out var oldValue);
                _notifiedValues[property.Name] = value;
                if (force || !seen || !Equals(oldValue, value))
                {
                    OnPropertyChanged(property.Name);
                }
            }
        }

        private static PropertyInfo[] GetNotifiedProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.GetGetMethod() != null)
                .Where(p => p.GetCustomAttribute<NotifyPropertyChangedAttribute>()?.RaiseEvent != false)
                .ToArray();
        }
    }
}
