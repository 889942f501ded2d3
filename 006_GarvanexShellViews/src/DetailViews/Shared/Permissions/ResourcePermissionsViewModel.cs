using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// A permissions page over the stored <see cref="ResourcePermission"/> objects, one per
    /// recipient and resource: it loads those that touch the edited object and saves the edited
    /// verbs back into them (an update, a new object, or a delete once no verb is left).
    /// </summary>
    public abstract class ResourcePermissionsViewModel : BasePermissionsViewModel, ICSObjectPageViewModel
    {
        private List<ResourcePermission> _stored = new List<ResourcePermission>();

        public void Load(ICSObject resource, ObjectResult response)
        {
            Resource = (IResource)resource;
            var all = response?.GetCsObjects<ResourcePermission>().ToList() ?? new List<ResourcePermission>();
            _stored = resource.IsNew() ? new List<ResourcePermission>() : all.Where(IsShown).ToList();
            _inheritable = all;

            OriginalPermissionMap.Clear();
            CurrentPermissionMap.Clear();
            foreach (var stored in _stored)
            {
                foreach (var verb in Flags<UserPermissions>.Split(stored.Permissions))
                {
                    var binding = new PermissionBinding(stored.RecipientId, stored.ResourceId, verb);
                    OriginalPermissionMap.AddPermission(binding);
                    CurrentPermissionMap.AddPermission(binding);
                }
            }

            var shown = new HashSet<int>(CurrentPermissionMap.Keys);
            SelectedResources.Clear();
            AvailableResources.Clear();
            foreach (var candidate in GetResources().OrderBy(x => x.Title))
            {
                (shown.Contains(candidate.Id) ? SelectedResources : AvailableResources).Add(candidate);
            }

            RefreshPermissionGridItems();
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var granted = CurrentPermissionMap.SelectMany(x => x.Value)
                .GroupBy(x => new { x.RecipientId, x.ResourceId })
                .ToDictionary(x => x.Key, x => x.Aggregate(UserPermissions.None, (flags, binding) => flags | binding.Permission));

            foreach (var stored in _stored)
            {
                var key = new { stored.RecipientId, stored.ResourceId };
                UserPermissions permissions;
                if (!granted.TryGetValue(key, out permissions))
                {
                    request.UpdateRequestObjects.Add(stored.ToDeleteRequestObject());
                }
                else if (permissions != stored.Permissions)
                {
                    var changed = (ResourcePermission)stored.Clone();
                    changed.Permissions = permissions;
                    request.UpdateRequestObjects.Add(changed.ToUpdateRequestObject());
                }

                granted.Remove(key);
            }

            foreach (var added in granted)
            {
                var permission = new ResourcePermission
                {
                    Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                    RecipientId = added.Key.RecipientId,
                    ResourceId = added.Key.ResourceId,
                    Permissions = added.Value
                };
                request.UpdateRequestObjects.Add(permission.ToUpdateRequestObject());
            }
        }

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.ResourcePermission);
        }

        /// <summary>
        /// Whether a stored permission belongs on this page.
        /// </summary>
        protected abstract bool IsShown(ResourcePermission permission);

        /// <summary>
        /// A user holds a verb through a group when a group the user is a member of holds it on
        /// the same resource.
        /// </summary>
        protected override bool IsInherited(PermissionBinding binding)
        {
            var groups = Globals.CurrentSession.DataReader.GetCache<UserGroup>();
            return _inheritable.Any(x => x.ResourceId == binding.ResourceId
                && (x.Permissions & binding.Permission) != 0
                && groups.TryGetValue(x.RecipientId, out var group)
                && group.Members.Contains(binding.RecipientId));
        }

        private List<ResourcePermission> _inheritable = new List<ResourcePermission>();
    }
}
