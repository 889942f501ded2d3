using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// Compares objects by their ids only, so two copies of one stored object count as one.
    /// </summary>
    public class CSObjectComparerById<T> : IEqualityComparer<T> where T : ICSObject
    {
        public bool Equals(T x, T y)
        {
            if (x == null || y == null)
            {
                return x == null && y == null;
            }

            return x.Id == y.Id;
        }

        public int GetHashCode(T obj)
        {
            return obj == null ? 0 : obj.Id.GetHashCode();
        }
    }
}
