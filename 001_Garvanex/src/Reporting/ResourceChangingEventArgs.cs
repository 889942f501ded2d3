using System;
using CentralServer;

namespace Garvanex.Reporting
{
    /// <summary>
    /// Tells that a resource an object refers to is about to change to another; a handler may
    /// cancel the change.
    /// </summary>
    public class ResourceChangingEventArgs : EventArgs
    {
        /// <summary>
        /// The resource the reference is about to change to.
        /// </summary>
        public IResource Resource { get; set; }

        public bool Cancel { get; set; }
    }
}
