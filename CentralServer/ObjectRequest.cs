using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// Asks for every object of the listed object types (keyed by the type's number); the value
    /// is the most objects wanted, 0 for all.
    /// </summary>
    [Serializable]
    public class ObjectRequest : Dictionary<int, int>
    {
    }
}
