using System.Linq;
using CentralServer;

namespace Garvanex.Data
{
    public static class ServerDataExtensions
    {
        public static bool IsNew(this ICSObject csObject)
        {
            return csObject.IsNew();
        }

        /// <summary>
        /// The change that stores the object: an add while it is new, else an update.
        /// </summary>
        public static UpdateRequestObject ToUpdateRequestObject(this ICSObject csObject)
        {
            return new UpdateRequestObject(csObject.IsNew() ? RequestOperationType.Add : RequestOperationType.Update, csObject);
        }

        public static UpdateRequestObject ToDeleteRequestObject(this ICSObject csObject)
        {
            return new UpdateRequestObject(RequestOperationType.Delete, csObject);
        }

        /// <summary>
        /// An empty set of a database's objects; with createMaps it holds an empty map of the
        /// class of every object type from the start.
        /// </summary>
        public static EntitySet CreateEntitySet(DatabaseType databaseType, bool createMaps)
        {
            var entitySet = new EntitySet(databaseType);
            if (createMaps)
            {
                foreach (var type in System.Enum.GetValues(typeof(CSObjectTypes)).Cast<CSObjectTypes>().Select(CSObject.GetClass).Where(x => x != null))
                {
                    _ = entitySet[type];
                }
            }

            return entitySet;
        }
    }
}
