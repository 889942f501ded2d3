/*
 * Loads a scheduled permission's verb flags into permission maps keyed by resource id, and on save
 * writes the current map back as one flag set. Load must run before edits: it fills the original
 * and current maps with the same bindings and resets change tracking. Once the view model is
 * attached to a parent, changes to the parent's recipient or resource swap the resources, and the
 * current selection is cleared only when the available verbs differ.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    public class ScheduledPermissionPermissionsViewModel : BasePermissionsViewModel,
        ICSObjectPageViewModel
    {
        public override bool SupportsPermissionInheritance => false;

        private ScheduledPermissionViewModel Parent => (ScheduledPermissionViewModel)ParentViewModel;

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var scheduledPermission = (CentralServer.ScheduledPermission)resource;
            var newPermission = new Flags<UserPermissions>();

            // Every binding under every key adds its flag, so the key is ignored here; a verb
            // listed twice just sets the same flag again.
            foreach (var permissions in CurrentPermissionMap)
            foreach (var permission in permissions.Value)
                newPermission.SetFlag(permission.Permission);

            scheduledPermission.SetFlags(newPermission);
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var scheduledPermission = (CentralServer.ScheduledPermission)resource;

            Resource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(scheduledPermission.RecipientId);
            SelectedResource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(scheduledPermission.ResourceId);

            CurrentPermissionMap.Clear();
            OriginalPermissionMap.Clear();

            // The bindings carry only the verb. Both maps receive the same ones, so the loaded
            // state starts unchanged.
            var permissions = scheduledPermission.GetUserPermissions()
                .Select(x => new PermissionBinding(default, default, x));

            foreach (var permission in permissions)
            {
                OriginalPermissionMap.AddPermission(permission);
                CurrentPermissionMap.AddPermission(permission);
            }

            RefreshPermissionGridItems();
            ResetChanges();
            UpdateState();
        }

        protected override PermissionMap CreatePermissionMap()
        {
            return new PermissionMap(x => x.ResourceId);
        }

        protected override IList<PermissionDefinition> GetPermissionDefinitions(IResource resource)
        {
            // A missing recipient or resource falls back to ResourceType.None, so the verbs depend
            // only on the two types.
            return ServerModelHelpers.GetVerbs(Resource?.Type ?? ResourceType.None, resource?.Type ?? ResourceType.None).ToList();
        }

        #region Overrides

        protected override IReadOnlyCollection<IResource> GetResources()
        {
            throw new NotSupportedException();
        }

        protected override PermissionBinding GetUserPermission(IResource resource, UserPermissions verb)
        {
            return new PermissionBinding(default, default, verb);
        }

        protected override void OnParent(IGarvanexObjectViewModel viewModel)
        {
            Parent.Details.PropertyChanged += Details_PropertyChanged;
        }

        private void Details_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(Parent.Details.RecipientId) && e.PropertyName != nameof(Parent.Details.ResourceId))
                return;

            // The verbs are captured before the resources change, so they can be compared below.
            var oldPermissions = GetPermissionDefinitions(SelectedResource)
                .Select(x => x.Permission)
                .ToHashSet();

            Resource = Parent.Details.Recipient;
            SelectedResource = Parent.Details.Resource;

            var newPermissions = GetPermissionDefinitions(SelectedResource)
                .Select(x => x.Permission)
                .ToHashSet();


            // For example, moving to another resource of the same type gives the same verb set, so
            // the selections survive. A type with different verbs clears them, since the old
            // choices may not apply.
            if (!newPermissions.SetEquals(oldPermissions))
                CurrentPermissionMap.Clear();

            RefreshPermissionGridItems();
        }
        #endregion
    }
}
