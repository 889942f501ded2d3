using System.Linq;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// A resource's place in a folder.
    /// </summary>
    public class ResourceFolderRelation
    {
        public ResourceFolderRelation(int resourceId, int folderId)
        {
            ResourceId = resourceId;
            FolderId = folderId;
        }

        public int ResourceId { get; }

        public int FolderId { get; }
    }

    /// <summary>
    /// Lookups over a set of cached objects, each built when first asked for.
    /// </summary>
    public class LookupData
    {
        private readonly EntitySet _cache;
        private ILookup<int, ResourceFolderRelation> _resourceFolderRelations;

        public LookupData(EntitySet cache)
        {
            _cache = cache;
        }

        /// <summary>
        /// The folders of each resource by the resource's id; resources at the top (folder 0)
        /// have none.
        /// </summary>
        public ILookup<int, ResourceFolderRelation> GetResourceFolderRelationsByResourceIdLookup()
        {
            return _resourceFolderRelations ?? (_resourceFolderRelations = _cache.Items.OfType<IResource>()
                .Where(x => x.FolderId != 0)
                .Select(x => new ResourceFolderRelation(x.Id, x.FolderId))
                .ToLookup(x => x.ResourceId));
        }
    }
}
