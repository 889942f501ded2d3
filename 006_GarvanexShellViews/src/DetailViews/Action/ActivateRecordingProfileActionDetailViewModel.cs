/*
 * Holds the chosen recording profile as an IResource and derives a display title and icon from it.
 * Load looks up the profile by the action's ResourceParameterId in the session cache, but only for
 * an action of this page's type. Save writes the profile's id back, or 0 when there is none. The
 * picker command replaces the profile only when the picker confirms a choice.
 */
using System.Drawing;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Page of the actions that switch the target channel to a recording profile (of its main
    /// stream or of its substream, after the action type given). The profile is kept in the
    /// action's ResourceParameterId.
    /// </summary>
    public class ActivateRecordingProfileActionDetailViewModel : ActionDetailViewModel
    {
        private IResource _recordingProfile;

        public ActivateRecordingProfileActionDetailViewModel(ActionTypes actionType)
            : base(actionType)
        {
            // Title and image have no setters and are computed from _recordingProfile, so they are
            // registered with the base rather than set.
            RegisterProperty((ActivateRecordingProfileActionDetailViewModel x) => x.RecordingProfileTitle);
            RegisterProperty((ActivateRecordingProfileActionDetailViewModel x) => x.RecordingProfileImage);
            ChangeRecordingProfileCommand = new HardCommand(ExecuteChangeRecordingProfileCommand, null);
            RegisterCommand(ChangeRecordingProfileCommand);
            // The rule is attached to RecordingProfileTitle, the field the view shows, but it
            // tests the profile itself. With no profile chosen, the title reads as the "none" text
            // and the rule fails.
            AddValidationRule(() => RecordingProfileTitle, () => this, x => x._recordingProfile != null,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
        }

        /// <summary>Opens the recording profile picker.</summary>
        public ICommand ChangeRecordingProfileCommand { get; private set; }

        public IResource RecordingProfile
        {
            get => _recordingProfile;
            set => SetProperty2(ref _recordingProfile, value, nameof(RecordingProfile));
        }

        public Image RecordingProfileImage => _recordingProfile != null ? _recordingProfile.GetImage16() : null;

        public string RecordingProfileTitle => _recordingProfile != null
            ? _recordingProfile.GetDisplayTitle()
            : Resources.ActivateRecordingProfileActionDetailViewModel_RecordingProfileTitle_None;

        private void ExecuteChangeRecordingProfileCommand()
        {
            // The picker starts from the current profile and writes through ref. When it returns
            // false the result is dropped and RecordingProfile keeps its value.
            IResource result = _recordingProfile;
            if (Utils.SelectRecordingProfile(ref result, false))
            {
                RecordingProfile = result;
            }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            // An existing action of another type is left alone.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            // Reached for any new action, and for an existing action only when it is of this type.
            base.Load(resource, response);

            // Null for a new action of another type, or when ResourceParameterId is 0, so 0 stands
            // for "no profile". An id of 7 on an action of this type, for example, is looked up in
            // the cache as a Resource.
            _recordingProfile = action.ActionType != MyActionType || action.ResourceParameterId == 0
                ? null
                : Globals.CurrentSession.DataReader.GetCachedItem<Resource>(action.ResourceParameterId);
            // Tracking is registered on the field because Load assigns the field and bypasses the
            // RecordingProfile setter. ResetChanges then makes the loaded profile the baseline.
            TrackChanges(() => _recordingProfile);
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // Base fields are saved first, then the profile id, with 0 for no profile, the same
            // convention Load reads.
            base.Save(resource, request);

            ((CentralServer.Action)resource).ResourceParameterId = _recordingProfile?.Id ?? 0;
        }

        protected override string GenerateTitle()
        {
            // The title joins the target's title, which is empty when there is no target, with the
            // localized name of the action type.
            return string.Format(Resources.ActionDetailViewModel_GenerateTitle_Format,
                GetTarget()?.Title, Garvanex.Data.Localization.Utils.GetDisplayName(MyActionType));
        }
    }
}
