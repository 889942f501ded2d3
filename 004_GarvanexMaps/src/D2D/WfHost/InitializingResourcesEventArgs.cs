using System;

namespace Garvanex.D2D.WfHost
{
    /// <summary>
    /// The render resources a host is making, for its owner to fill in.
    /// </summary>
    public class InitializingResourcesEventArgs : EventArgs
    {
        public InitializingResourcesEventArgs(object resources)
        {
            Resources = resources;
        }

        public object Resources { get; }
    }
}
