using System;

namespace CentralServer
{
    /// <summary>
    /// The icon a resource is shown with, by the id of a built-in icon.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ResourceIcon)]
    public class ResourceIcon : CSObject, IResourceOwned
    {
        public int ResourceId { get; set; }

        public string IconData { get; set; }
    }
}
