using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// What a map makes of a resource: whether an item linked to it can take its colour.
    /// </summary>
    public class ResourceInfo
    {
        private readonly IResource _resource;

        public ResourceInfo(IResource resource)
        {
            _resource = resource;
        }

        /// <summary>
        /// True for a resource whose state gives a colour a map item can be drawn in: an indicator.
        /// </summary>
        public bool IsColorSource
        {
            get { return _resource.Type == ResourceType.Indicator; }
        }
    }

    public static class ResourceInfoExtensions
    {
        /// <summary>
        /// The info of the set's resource of the id; null when the set holds no resource of it.
        /// </summary>
        public static ResourceInfo GetResourceInfo(this EntitySet cache, int id)
        {
            IResource resource;
            return cache.TryGetItem(id, out resource) ? new ResourceInfo(resource) : null;
        }
    }
}
