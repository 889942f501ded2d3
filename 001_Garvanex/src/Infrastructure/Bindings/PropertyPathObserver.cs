/*
 * Keeps one event subscription per step of the path, with the action that undoes it stored in
 * _unsubscribers at that step's index. Subscribe hooks step i on its owner and recurses into that
 * step's current value for step i+1. When step i fires, OnChanged rebuilds the hooks from i+1 on
 * the new value before calling back, so the chain follows replaced objects. GetValue and SetValue
 * walk the path afresh from the root on each call.
 */
using System;
using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Watches a dotted property path ("A.B") from a root object and calls back when any property
    /// along it changes. Objects that implement INotifyPropertyChanged are watched through it; others
    /// through their "XChanged" events.
    /// </summary>
    public sealed class PropertyPathObserver : IDisposable
    {
        private readonly object _root;
        private readonly string[] _names;
        private readonly Action _changed;
        private readonly Action[] _unsubscribers;

        public PropertyPathObserver(object root, string path, Action changed)
        {
            _root = root;
            // For "A.B" this gives the names A and B and two slots for undo actions.
            _names = path.Split('.');
            _changed = changed;
            _unsubscribers = new Action[_names.Length];
            // GetProperty throws ArgumentException when a step's current owner lacks the named
            // property, so a wrong first name fails here in the constructor.
            Subscribe(0, root);
        }

        /// <summary>
        /// The value at the end of the path, or null when a step on the way is null.
        /// </summary>
        public object GetValue()
        {
            var owner = GetOwner();
            return owner == null ? null : GetProperty(owner, _names.Length - 1).GetValue(owner);
        }

        public void SetValue(object value)
        {
            var owner = GetOwner();
            if (owner != null)
            {
                GetProperty(owner, _names.Length - 1).SetValue(owner, value);
            }
        }

        public void Dispose()
        {
            Unsubscribe(0);
        }

        private object GetOwner()
        {
            var current = _root;
            // Walks all names but the last and stops early at null; for "A.B" it returns root.A.
            for (var i = 0; i < _names.Length - 1 && current != null; i++)
            {
                current = GetProperty(current, i).GetValue(current);
            }
            return current;
        }

        private PropertyDescriptor GetProperty(object owner, int index)
        {
            var property = TypeDescriptor.GetProperties(owner)[_names[index]];
            if (property == null)
            {
                throw new ArgumentException($"{owner.GetType().Name} has no property {_names[index]}");
            }
            return property;
        }

        private void Subscribe(int index, object owner)
        {
            // Undoes this step and every deeper one first, so re-hooking a step never leaves a
            // handler on a replaced object.
            Unsubscribe(index);
            if (owner == null)
            {
                return;
            }
            var property = GetProperty(owner, index);
            if (owner is INotifyPropertyChanged notifier)
            {
                PropertyChangedEventHandler handler = (s, e) =>
                {
                    // A null or empty name means all properties may have changed, so it counts as
                    // a change to this step too.
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == property.Name)
                    {
                        OnChanged(index, owner, property);
                    }
                };
                notifier.PropertyChanged += handler;
                _unsubscribers[index] = () => notifier.PropertyChanged -= handler;
            }
            else
            {
                EventHandler handler = (s, e) => OnChanged(index, owner, property);
                property.AddValueChanged(owner, handler);
                _unsubscribers[index] = () => property.RemoveValueChanged(owner, handler);
            }
            if (index + 1 < _names.Length)
            {
                Subscribe(index + 1, property.GetValue(owner));
            }
        }

        private void Unsubscribe(int index)
        {
            for (var i = index; i < _unsubscribers.Length; i++)
            {
                _unsubscribers[i]?.Invoke();
                _unsubscribers[i] = null;
            }
        }

        private void OnChanged(int index, object owner, PropertyDescriptor property)
        {
            if (index + 1 < _names.Length)
            {
                // Deeper steps are re-hooked before the callback runs, so the callback already
                // reads through the new chain.
                Subscribe(index + 1, property.GetValue(owner));
            }
            _changed();
        }
    }
}
