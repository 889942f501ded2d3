using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// A resource that holds other resources as members, by their ids.
    /// </summary>
    public interface IGroup : IResource
    {
        List<int> Members { get; set; }
    }
}
