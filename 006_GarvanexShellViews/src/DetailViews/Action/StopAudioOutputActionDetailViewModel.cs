/*
 * View model for a stop-audio-output action, which has no settings of its own. Load and Save only
 * add the type guard and the state reset around the base ActionDetailViewModel calls, and the
 * title is built from the target's title and the action type's display name.
 */
using System;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class StopAudioOutputActionDetailViewModel : ActionDetailViewModel
    {
        public StopAudioOutputActionDetailViewModel()
            : this(ActionTypes.StopAudioOutputAction)
        {
        }

        protected StopAudioOutputActionDetailViewModel(ActionTypes actionTypes)
            : base(actionTypes)
        {
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;

            // An existing action of another type is skipped so that its data is not loaded into
            // this view model.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            base.Load(resource, response);

            // Clear modified field flags. The user has not made any changes yet.
            ResetChanges();

            // Validate the current state
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var action = (CentralServer.Action)resource;
        }

        protected override string GenerateTitle()
        {
            var target = GetTarget();

            // A missing target yields null, which the format below shows as empty text.
            var targetTitle = target?.Title;

            var myActionType = Utils.GetDisplayName(MyActionType);

            return String.Format(Resources.StopAudioOutputActionDetailViewModel_GenerateTitle_Format, targetTitle, myActionType);
        }
    }
}
