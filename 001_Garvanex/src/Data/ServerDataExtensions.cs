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
    }
}
