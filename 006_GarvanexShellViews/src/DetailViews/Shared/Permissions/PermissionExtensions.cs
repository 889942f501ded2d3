/*
 * Converts a scheduled permission's combined Permissions value to and from UserPermissions flags.
 * Reading splits the value into single verbs with Flags.Split, and writing stores the value of a
 * whole flag set.
 */
using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    public static class PermissionExtensions
    {
        /// <summary>
        /// The single verbs the scheduled permission grants.
        /// </summary>
        public static IEnumerable<UserPermissions> GetUserPermissions(this CentralServer.ScheduledPermission permission)
        {
            return Flags<UserPermissions>.Split(permission.Permissions);
        }

        public static void SetFlags(this CentralServer.ScheduledPermission permission, Flags<UserPermissions> flags)
        {
            // Replaces every granted verb at once. Flags that are absent from the argument are
            // dropped, not kept.
            permission.Permissions = flags.Value;
        }
    }
}
