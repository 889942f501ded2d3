using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// A permissions page over the stored <see cref="ResourcePermission"/> objects, one per
    /// recipient and resource: it loads those that touch the edited object and saves the edited
    /// verbs back into them (an update, a new object, or a delete once no verb is left). The
    /// edited object is the recipient (one row per resource) or the resource (one row per
    /// recipient).
    /// </summary>
    public abstract class ResourcePermissionsViewModel : BasePermissionsViewModel, ICSObjectPageViewModel
    {
        private List<ResourcePermission> _stored = new List<ResourcePermission>();

        /// <summary>
        /// Every stored permission read with the page, for the verbs held through groups.
        /// </summary>
        private List<ResourcePermission> _inheritable = new List<ResourcePermission>();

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
        /// Whether the edited object is the recipient of the permissions, not their resource.
        /// </summary>
        protected abstract bool IsRecipientEdited { get; }

        protected override PermissionMap CreatePermissionMap()
        {
            return IsRecipientEdited ? new PermissionMap(x => x.ResourceId) : new PermissionMap(x => x.RecipientId);
        }

        protected override IList<PermissionDefinition> GetPermissionDefinitions(IResource row)
        {
            return GetVerbs(row).ToList();
        }

        protected override IReadOnlyCollection<IResource> GetResources()
        {
            return Globals.CurrentSession.DataReader.Cache.Items.OfType<IResource>().Where(x => GetVerbs(x).Any()).ToList();
        }

        protected override PermissionBinding GetUserPermission(IResource row, UserPermissions verb)
        {
            return IsRecipientEdited ? new PermissionBinding(Resource.Id, row.Id, verb) : new PermissionBinding(row.Id, Resource.Id, verb);
        }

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

        private bool IsShown(ResourcePermission permission)
        {
            return IsRecipientEdited ? permission.RecipientId == Resource.Id : permission.ResourceId == Resource.Id;
        }

        /// <summary>
        /// The verbs between the edited object and a row, the recipient first.
        /// </summary>
        private IEnumerable<PermissionDefinition> GetVerbs(IResource row)
        {
            return IsRecipientEdited ? ServerModelHelpers.GetVerbs(Resource.Type, row.Type) : ServerModelHelpers.GetVerbs(row.Type, Resource.Type);
        }
    }
}
