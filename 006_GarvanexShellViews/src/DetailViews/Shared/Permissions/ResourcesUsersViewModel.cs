using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// The permissions users and user groups hold on the edited resource: one row per recipient.
    /// </summary>
    public class ResourcesUsersViewModel : ResourcePermissionsViewModel
    {
        protected override PermissionMap CreatePermissionMap()
        {
            return new PermissionMap(x => x.RecipientId);
        }

        protected override IList<PermissionDefinition> GetPermissionDefinitions(IResource resource)
        {
            return ServerModelHelpers.GetVerbs(resource.Type, Resource.Type).ToList();
        }

        protected override IReadOnlyCollection<IResource> GetResources()
        {
            return Globals.CurrentSession.DataReader.Cache.Items.OfType<IResource>()
                .Where(x => ServerModelHelpers.GetVerbs(x.Type, Resource.Type).Any()).ToList();
        }

        protected override PermissionBinding GetUserPermission(IResource resource, UserPermissions verb)
        {
            return new PermissionBinding(resource.Id, Resource.Id, verb);
        }

        protected override bool IsShown(ResourcePermission permission)
        {
            return permission.ResourceId == Resource.Id;
        }
    }
}
