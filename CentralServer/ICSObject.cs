using System;

namespace CentralServer
{
    /// <summary>
    /// An object stored by the central server: identified by its id within its object type.
    /// </summary>
    public interface ICSObject : ICloneable
    {
        /// <summary>
        /// The server's id; negative while the object is new and holds a temporary id from the
        /// client's id generator.
        /// </summary>
        int Id { get; set; }

        CSObjectTypes ObjectType { get; }

        /// <summary>
        /// Built-in objects the server creates itself (the central server, the system folder,
        /// the built-in users); they can't be deleted.
        /// </summary>
        bool IsSystemObject { get; }

        /// <summary>
        /// True while the object has not been stored yet (its id is not positive).
        /// </summary>
        bool IsNew();
    }
}
