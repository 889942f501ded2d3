using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// Changes the server applies as one step: all of them or, on an error, none.
    /// </summary>
    [Serializable]
    public class UpdateRequest
    {
        public UpdateRequest()
        {
            UpdateRequestObjects = new List<UpdateRequestObject>();
            DatabaseType = DatabaseType.Configuration;
        }

        public List<UpdateRequestObject> UpdateRequestObjects { get; }

        public DatabaseType DatabaseType { get; set; }
    }

    /// <summary>
    /// One change of an <see cref="UpdateRequest"/>.
    /// </summary>
    [Serializable]
    public class UpdateRequestObject
    {
        public UpdateRequestObject(RequestOperationType operation, ICSObject csObject)
        {
            Operation = operation;
            CSObject = csObject;
        }

        public RequestOperationType Operation { get; }

        public ICSObject CSObject { get; }
    }

    /// <summary>
    /// What the server answers to an update: the stored ids of the objects the request added,
    /// keyed by the temporary ids they were sent with.
    /// </summary>
    [Serializable]
    public class UpdateResult
    {
        public UpdateResult(IDictionary<int, int> newIds)
        {
            NewIds = new Dictionary<int, int>(newIds);
        }

        public IReadOnlyDictionary<int, int> NewIds { get; }

        /// <summary>
        /// The stored id of an object the request sent: its new id when it was added under a
        /// temporary one, else the id itself.
        /// </summary>
        public int GetId(int id)
        {
            int newId;
            return NewIds.TryGetValue(id, out newId) ? newId : id;
        }
    }
}
