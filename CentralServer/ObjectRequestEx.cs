using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// Asks for the listed resources as stored, together with the objects of the listed types that
    /// belong to them (those whose ResourceId is one of the resources).
    /// </summary>
    [Serializable]
    public class ObjectRequestEx
    {
        public ObjectRequestEx()
        {
            Resources = new List<ICSObject>();
            ObjectTypes = new List<CSObjectTypes>();
            DatabaseType = DatabaseType.Configuration;
        }

        public List<ICSObject> Resources { get; set; }

        public List<CSObjectTypes> ObjectTypes { get; set; }

        public DatabaseType DatabaseType { get; set; }

        /// <summary>
        /// Adds an object type to the request once.
        /// </summary>
        public void RequestObjectType(CSObjectTypes objectType)
        {
            if (!ObjectTypes.Contains(objectType))
            {
                ObjectTypes.Add(objectType);
            }
        }
    }
}
