using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Garvanex.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>
    /// One value shown for several items at once.
    /// </summary>
    public interface IProperty : INotifyPropertyChanged
    {
        /// <summary>
        /// Whether the items share one value (false: they differ, and Value is empty).
        /// </summary>
        bool IsValue { get; }

        /// <summary>
        /// Whether the user gave a new value since the items were read.
        /// </summary>
        bool IsChanged { get; }
    }

    /// <summary>
    /// A value of several items: read from them, changed by the user, and written to every one of
    /// them only when changed.
    /// </summary>
    public class Property<TItem, TValue> : IProperty
    {
        private readonly Func<TItem, TValue> _get;
        private readonly Action<TItem, TValue> _set;
        private TValue _value;

        public Property(Func<TItem, TValue> get, Action<TItem, TValue> set)
        {
            _get = get;
            _set = set;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsValue { get; private set; }

        public bool IsChanged { get; private set; }

        public TValue Value
        {
            get => _value;
            set
            {
                if (Equals(_value, value))
                {
                    return;
                }

                _value = value;
                IsChanged = true;
                IsValue = true;
                Raise(nameof(Value));
                Raise(nameof(IsValue));
                Raise(nameof(IsChanged));
            }
        }

        /// <summary>
        /// Reads the items' value: the shared one, or none when they differ.
        /// </summary>
        public void Load(IList<TItem> items)
        {
            var values = items.Select(_get).Distinct().ToList();
            IsValue = values.Count == 1;
            _value = IsValue ? values[0] : default(TValue);
            IsChanged = false;
            Raise(nameof(Value));
            Raise(nameof(IsValue));
            Raise(nameof(IsChanged));
        }

        /// <summary>
        /// Writes a changed value to every item.
        /// </summary>
        public void Save(IList<TItem> items)
        {
            if (!IsChanged)
            {
                return;
            }

            foreach (var item in items)
            {
                _set(item, _value);
            }
        }

        private void Raise(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

}
