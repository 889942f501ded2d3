/*
 * Holds the editable settings of a start-audio-output action: file path, loop count and seconds to
 * play, each marked for change tracking. Load decodes the action's payload into a StartAudioOutput
 * and copies its values into the backing fields. Save writes the fields back into that same object
 * and encodes it onto the action. The constructor adds a rule that reports an error when the path
 * is blank.
 */
using System;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class StartAudioOutputActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// This is kept from Load to Save, so any other data in the decoded payload is encoded
        /// again unchanged.
        /// </summary>
        private StartAudioOutput _data;

        [TrackChanges]
        private uint _duration;

        [TrackChanges]
        private string _path;

        [TrackChanges]
        private uint _repeatCount;

        public StartAudioOutputActionDetailViewModel()
            : this(ActionTypes.StartAudioOutputAction)
        {
        }

        protected StartAudioOutputActionDetailViewModel(ActionTypes actionTypes)
            : base(actionTypes)
        {
            _data = new StartAudioOutput();

            // A null, empty or whitespace-only path such as "  " fails this rule with Error
            // severity.
            AddValidationRule<StartAudioOutputActionDetailViewModel, string>(() => Path, () => this, x => !string.IsNullOrWhiteSpace(Path), x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
        }

        [NotifyPropertyChanged(false)]
        public uint Duration
        {
            get { return _duration; }
            set { SetField2(ref _duration, value); }
        }

        [NotifyPropertyChanged(false)]
        public uint RepeatCount
        {
            get { return _repeatCount; }
            set { SetField2(ref _repeatCount, value); }
        }

        [NotifyPropertyChanged(false)]
        public string Path
        {
            get { return _path; }
            set { SetField2(ref _path, value); }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;

            // An existing action of another type is ignored and the state is left untouched; a new
            // resource carries on and gets an empty StartAudioOutput below.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            base.Load(resource, response);

            _data = action.ActionType == MyActionType
                ? action.DecodeAsStartAudioOutputData()
                : new StartAudioOutput();

            // The backing fields are set directly, not through the properties, so SetField2 is not
            // called for loaded values.
            _path = _data.FilePath;
            _repeatCount = _data.Loops;
            _duration = _data.SecondsToPlay;

            // Clear modified field flags. The user has not made any changes yet.
            ResetChanges();

            // Validate the current state
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var action = (CentralServer.Action)resource;

            // The current field values are copied into _data before Encode stores the payload on
            // the action.
            _data.FilePath = _path;
            _data.Loops = _repeatCount;
            _data.SecondsToPlay = _duration;
            _data.Encode(action);
        }

        protected override string GenerateTitle()
        {
            var target = GetTarget();

            // With no target this is null, and String.Format renders a null argument as an empty
            // string.
            var targetTitle = target?.Title;

            var myActionType = Utils.GetDisplayName(MyActionType);

            return String.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, targetTitle, myActionType);
        }
    }
}
