using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile
{
    /// <summary>
    /// The administration profile page of a user or user group: what it may manage in the
    /// administration client, kept in the resource's user profile (shared with the time-based
    /// access page).
    /// </summary>
    public class AdministrationProfilePageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// The administration permissions as edited.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public AdminPermissions Permissions { get; private set; }

        public bool HasPermission(AdminPermissions permission)
        {
            return (Permissions & permission) == permission;
        }

        /// <summary>
        /// Grants or revokes one administration permission.
        /// </summary>
        public void SetPermission(AdminPermissions permission, bool isGranted)
        {
            Permissions = isGranted ? Permissions | permission : Permissions & ~permission;
            Update();
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            Permissions = Helpers.GetOrCreateUserProfile(resource, response, ParentViewModel).AdministrationPermissions;
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Writes the permissions into the editor's one user profile and queues the profile once.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var profile = (UserProfile)ParentViewModel.Objects.Single(x => x.ObjectType == CSObjectTypes.UserProfile);
            if (request.UpdateRequestObjects.FirstOrDefault(x => x.CSObject == profile) == null)
                request.UpdateRequestObjects.Add(profile.ToUpdateRequestObject());
            profile.AdministrationPermissions = Permissions;
        }

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.UserProfile);
        }
    }
}
