using System.Linq;
using CentralServer;

namespace Garvanex.Data
{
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
        /// The folders of each resource by the resource's id: its own folder (resources at the
        /// top, folder 0, have none) and the folders it is linked into.
        /// </summary>
        public ILookup<int, ResourceFolderRelation> GetResourceFolderRelationsByResourceIdLookup()
        {
            return _resourceFolderRelations ?? (_resourceFolderRelations = _cache.Items.OfType<IResource>()
                .Where(x => x.FolderId != 0)
                .Select(x => new ResourceFolderRelation { ResourceId = x.Id, FolderId = x.FolderId })
                .Concat(_cache.Items.OfType<ResourceFolderRelation>())
                .ToLookup(x => x.ResourceId));
        }
    }
}
