using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// A table of the server's objects of one resource class, listed by their resource columns;
    /// an editable table creates, edits and deletes them through their editors, a monitoring one
    /// only lists them.
    /// </summary>
    public abstract class ResourcesTableViewModel<TResource> : ConfigurationResourceTableViewModel<ResourceTableItem>
        where TResource : Resource
    {
        /// <summary>
        /// The object type the class is stored under on the server.
        /// </summary>
        private static readonly CSObjectTypes ObjectType = CSObject.GetObjectType(typeof(TResource));

        protected ResourcesTableViewModel(bool editable = true)
        {
            if (!editable)
            {
                return;
            }

            // Create and edit open the type's editor: a type whose editor is not in the build is
            // only listed and deleted.
            if (Common.Utils.HasEditor(ObjectType))
            {
                AddDefaultCreateUserActions(ObjectType);
                AddDefaultEditAction();
            }

            AddDefaultDeleteAction();
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var entitySet = await GetServerDataAsync(new List<CSObjectTypes> { ObjectType }, cancellationToken, DatabaseType);
            if (entitySet == null)
            {
                return null;
            }

            return new GetDataResponse(entitySet.GetReadOnlyEntityMap<TResource>().Values.Select(x => new ResourceTableItem(x)).ToList());
        }
    }
}
