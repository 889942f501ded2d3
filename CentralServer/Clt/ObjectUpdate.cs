using System.Collections.Generic;

namespace Clt.Helpers
{
    /// <summary>
    /// The changes to a set of objects: those added, those changed, and the keys of those removed.
    /// </summary>
    public class ObjectUpdate<T>
    {
        public ObjectUpdate()
        {
            Added = new List<T>();
            Updated = new List<T>();
            Removed = new List<int>();
        }

        public IList<T> Added { get; }

        public IList<T> Updated { get; }

        public IList<int> Removed { get; }
    }
}
