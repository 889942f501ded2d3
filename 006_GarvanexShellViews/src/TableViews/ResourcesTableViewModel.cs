using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Infrastructure.Bindings.Commands;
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

        /// <summary>
        /// The object types the table lists: the class's own and those added by AddResourceType.
        /// </summary>
        private readonly List<CSObjectTypes> _objectTypes = new List<CSObjectTypes> { ObjectType };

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

        /// <summary>
        /// Lists the resources of another type too, created by an action of their own after the
        /// table's create actions, offered while the restrictions grant access.
        /// </summary>
        protected void AddResourceType<T>(params IRestriction[] restrictions) where T : Resource
        {
            var objectType = CSObject.GetObjectType(typeof(T));
            _objectTypes.Add(objectType);
            var count = Actions.Count;
            AddDefaultCreateUserActions(objectType);
            var action = Actions[count];
            Actions.RemoveAt(count);
            action.Restrictions.AddRange(restrictions);
            Actions.Insert(Actions.FindLastIndex(x => x.ActionType == UserActionType.Create) + 1, action);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var entitySet = await GetServerDataAsync(_objectTypes, cancellationToken, DatabaseType);
            if (entitySet == null)
            {
                return null;
            }

            return new GetDataResponse(entitySet.Items.OfType<Resource>().Select(x => new ResourceTableItem(x)).ToList());
        }
    }
}
