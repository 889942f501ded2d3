using System;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// Where a new object is created from: its folder, the group it joins, an object to copy or to
    /// apply it to, its server, and a last touch on the new object.
    /// </summary>
    public class ResourceContext
    {
        public int? FolderId { get; set; }

        public IResource ParentGroup { get; set; }

        public ICSObject CopyFrom { get; set; }

        public IResource ApplyTo { get; set; }

        public Server Server { get; set; }

        /// <summary>
        /// Runs on the new object right after it is made, before its pages load.
        /// </summary>
        public Action<ICSObject> AfterCreate { get; set; }

        /// <summary>
        /// The objects the pickers offer, when they come from somewhere other than the server's cache.
        /// </summary>
        public EntitySet DataSet { get; set; }

        /// <summary>
        /// Whether a new action's type is given by the caller and may not be changed.
        /// </summary>
        public bool IsActionTypeFixed { get; set; }
    }
}
