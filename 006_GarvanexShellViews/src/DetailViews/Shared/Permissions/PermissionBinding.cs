using System;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// One verb granted to a recipient (user or user group) on a resource. Two bindings with the
    /// same recipient, resource and verb are equal.
    /// </summary>
    public sealed class PermissionBinding : IEquatable<PermissionBinding>
    {
        public PermissionBinding(int recipientId, int resourceId, UserPermissions permission)
        {
            RecipientId = recipientId;
            ResourceId = resourceId;
            Permission = permission;
        }

        public int RecipientId { get; }

        public int ResourceId { get; }

        public UserPermissions Permission { get; }

        public bool Equals(PermissionBinding other)
        {
            return other != null && RecipientId == other.RecipientId && ResourceId == other.ResourceId && Permission == other.Permission;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PermissionBinding);
        }

        public override int GetHashCode()
        {
            return ((RecipientId * 397) ^ ResourceId) * 397 ^ (int)Permission;
        }
    }
}
