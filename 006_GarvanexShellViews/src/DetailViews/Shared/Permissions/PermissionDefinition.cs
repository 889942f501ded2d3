using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// A verb that can be granted on a kind of resource, with the text the pages show for it.
    /// </summary>
    public class PermissionDefinition
    {
        public PermissionDefinition(UserPermissions permission)
        {
            Permission = permission;
        }

        public UserPermissions Permission { get; }

        public string Title => Permission.GetEnumDisplayName();
    }
}
