using System.Collections;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// Compares resources by what they are, not by instance: two resources are equal when they
    /// have the same object type and id (two nulls are equal).
    /// </summary>
    public class ResourceEqualityComparer : IEqualityComparer
    {
        public new bool Equals(object x, object y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            var a = x as ICSObject;
            var b = y as ICSObject;
            if (a == null || b == null)
            {
                return false;
            }

            return a.ObjectType == b.ObjectType && a.Id == b.Id;
        }

        public int GetHashCode(object obj)
        {
            var resource = obj as ICSObject;
            return resource == null ? 0 : resource.Id;
        }
    }
}
