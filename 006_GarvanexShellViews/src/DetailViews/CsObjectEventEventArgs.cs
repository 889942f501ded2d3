using System;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// News about one server object (such as the one an editor just created).
    /// </summary>
    public class CsObjectEventEventArgs<T> : EventArgs where T : ICSObject
    {
        public CsObjectEventEventArgs(T csObject)
        {
            CsObject = csObject;
        }

        public T CsObject { get; }
    }
}
