using System;
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    /// <summary>
    /// The objects a query returned.
    /// </summary>
    [Serializable]
    public class ObjectResult
    {
        public ObjectResult()
        {
            Objects = new List<ICSObject>();
        }

        public ObjectResult(IEnumerable<ICSObject> objects)
        {
            Objects = objects.ToList();
        }

        public List<ICSObject> Objects { get; }

        public IEnumerable<T> GetCsObjects<T>()
        {
            return Objects.OfType<T>();
        }

        /// <summary>
        /// The returned objects of one object type.
        /// </summary>
        public IEnumerable<ICSObject> GetCsObjects(CSObjectTypes objectType)
        {
            return Objects.Where(x => x.ObjectType == objectType);
        }
    }
}
