/*
 * Lets map data expose the server object it wraps; both map data classes return their Map.
 */
using CentralServer;

namespace Garvanex.Maps
    {
    public interface ICsObjectWrapper
        {
        ICSObject CSObject{get;}
        }
    }
