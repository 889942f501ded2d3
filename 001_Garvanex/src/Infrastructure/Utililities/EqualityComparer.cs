/*
 * Compares objects deeply by reflection. Equals and GetHashCode recurse through property values
 * and collection items. Which properties count for a type comes from the TypeComparer stored in
 * _comparers under that exact runtime type, where a null Properties list means all public readable
 * ones. The generic TypeComparer handed out by GetComparer defers back to this owner, so settings
 * made later still apply to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Compares objects by their properties. A type compares by all its public properties until
    /// Clear&lt;T&gt; empties its list; then only the properties added with AddProperty count.
    /// Collections compare item by item.
    /// </summary>
    public class EqualityComparer : IEqualityComparer
    {
        private readonly Dictionary<Type, object> _comparers = new Dictionary<Type, object>();

        /// <summary>
        /// The comparer of one type, which the settings of this object drive.
        /// </summary>
        public TypeComparer<T> GetComparer<T>()
        {
            // Created once per T and kept, so Clear and AddProperty for the same T act on one
            // list.
            if (!_comparers.TryGetValue(typeof(T), out var comparer))
            {
                comparer = new TypeComparer<T>(this);
                _comparers.Add(typeof(T), comparer);
            }
            return (TypeComparer<T>)comparer;
        }

        /// <summary>
        /// From now on the type compares by no property until some are added.
        /// </summary>
        public void Clear<T>()
        {
            // An empty list, unlike null, selects no properties at all, so any two instances of T
            // compare equal and hash alike until some are added.
            GetComparer<T>().Properties = new List<PropertyInfo>();
        }

        public void AddProperty<T, TProperty>(Expression<Func<T, TProperty>> selector)
        {
            GetComparer<T>().AddProperty(ReflectionHelpers.GetPropertyInfo(selector).Name);
        }

        public new bool Equals(object x, object y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x == null || y == null || x.GetType() != y.GetType())
            {
                return false;
            }
            // Strings are caught here before the IEnumerable branch below, so they compare whole
            // rather than char by char.
            if (x is string || x.GetType().IsPrimitive || x.GetType().IsEnum || x is IEquatable<DateTime> || x is IEquatable<TimeSpan>
                || x is decimal || x is Guid || x is System.Drawing.Color)
            {
                return x.Equals(y);
            }
            if (x is IEnumerable xs && y is IEnumerable ys)
            {
                // Both sides are copied so their counts can be checked first; Zip then pairs items
                // by position and recurses into this Equals.
                var xItems = xs.Cast<object>().ToList();
                var yItems = ys.Cast<object>().ToList();
                return xItems.Count == yItems.Count && xItems.Zip(yItems, Equals).All(equal => equal);
            }
            return GetProperties(x.GetType()).All(p => Equals(p.GetValue(x), p.GetValue(y)));
        }

        /// <summary>
        /// Whether the two objects are equal by the compared properties.
        /// </summary>
        public bool Compare(object x, object y)
        {
            return Equals(x, y);
        }

        public int GetHashCode(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            if (obj is string || obj.GetType().IsValueType)
            {
                return obj.GetHashCode();
            }
            if (obj is IEnumerable items)
            {
                // Starts at 17 and folds each item in as hash * 31 plus its hash: items hashing 1
                // and 2 give (17 * 31 + 1) * 31 + 2 = 16370.
                return items.Cast<object>().Aggregate(17, (hash, item) => hash * 31 + GetHashCode(item));
            }
            return GetProperties(obj.GetType()).Aggregate(17, (hash, p) => hash * 31 + GetHashCode(p.GetValue(obj)));
        }

        private IEnumerable<PropertyInfo> GetProperties(Type type)
        {
            // The exact runtime type is looked up, so settings made for a base type do not apply
            // to a derived instance.
            if (_comparers.TryGetValue(type, out var comparer))
            {
                var properties = ((ITypeComparer)comparer).Properties;
                if (properties != null)
                {
                    return properties;
                }
            }
            // Unlike the stored lists, this default ignores setters, so read-only properties count
            // as well.
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0);
        }

        private interface ITypeComparer
        {
            List<PropertyInfo> Properties { get; }
        }

        public class TypeComparer<T> : IEqualityComparer<T>, ITypeComparer
        {
            private readonly EqualityComparer _owner;

            internal TypeComparer(EqualityComparer owner)
            {
                _owner = owner;
            }

            /// <summary>
            /// The compared properties; null means all public ones.
            /// </summary>
            public List<PropertyInfo> Properties { get; internal set; }

            public void AddProperty(string name)
            {
                // Throws ArgumentException if T has no public property of that name; the first add
                // replaces a null list and ends the all-properties default.
                var property = typeof(T).GetProperty(name) ?? throw new ArgumentException($"{typeof(T).Name} has no property {name}", nameof(name));
                (Properties ?? (Properties = new List<PropertyInfo>())).Add(property);
            }

            public bool Equals(T x, T y)
            {
                return _owner.Equals(x, y);
            }

            public int GetHashCode(T obj)
            {
                return _owner.GetHashCode(obj);
            }
        }
    }
}
