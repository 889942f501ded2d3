/*
 * Compares server objects by value through reflection. Equals and GetHashCode both walk the same
 * properties that GetDataProperties picks (public, instance, readable, writable, not indexed), so
 * objects that compare equal hash alike as long as each value's own hash agrees with its Equals.
 * Default is one shared instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// Compares two server objects by their data: the same class and equal values of every public
    /// read/write property.
    /// </summary>
    public sealed class CsObjectEqualityComparer : IEqualityComparer<ICSObject>
    {
        public static readonly CsObjectEqualityComparer Default = new CsObjectEqualityComparer();

        public bool Equals(ICSObject x, ICSObject y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // Objects of different runtime classes are never equal, even when one derives from the
            // other.
            if (x == null || y == null || x.GetType() != y.GetType())
            {
                return false;
            }

            return GetDataProperties(x).All(p => Equals(p.GetValue(x), p.GetValue(y)));
        }

        public int GetHashCode(ICSObject obj)
        {
            if (obj == null)
            {
                return 0;
            }

            var hash = obj.GetType().GetHashCode();
            foreach (var property in GetDataProperties(obj))
            {
                // Each value folds in as hash * 31 plus its own hash, and a null value adds 0.
                hash = hash * 31 + (property.GetValue(obj)?.GetHashCode() ?? 0);
            }

            return hash;
        }

        private static IEnumerable<PropertyInfo> GetDataProperties(ICSObject obj)
        {
            return obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);
        }
    }
}
