using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// The permissions of the edited user or user group: one row per resource it holds verbs on.
    /// </summary>
    public class UserResourcesViewModel : ResourcePermissionsViewModel
    {
        protected override PermissionMap CreatePermissionMap()
        {
            return new PermissionMap(x => x.ResourceId);
        }

        protected override IList<PermissionDefinition> GetPermissionDefinitions(IResource resource)
        {
            return ServerModelHelpers.GetVerbs(Resource.Type, resource.Type).ToList();
        }

        protected override IReadOnlyCollection<IResource> GetResources()
        {
            return Globals.CurrentSession.DataReader.Cache.Items.OfType<IResource>()
                .Where(x => ServerModelHelpers.GetVerbs(Resource.Type, x.Type).Any()).ToList();
        }

        protected override PermissionBinding GetUserPermission(IResource resource, UserPermissions verb)
        {
            return new PermissionBinding(Resource.Id, resource.Id, verb);
        }

        protected override bool IsShown(ResourcePermission permission)
        {
            return permission.RecipientId == Resource.Id;
        }
    }
}
