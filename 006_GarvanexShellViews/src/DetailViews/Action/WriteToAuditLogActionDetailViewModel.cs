/*
 * Edits a write-to-audit-log action through two fields, the message text and the critical flag.
 * Load fills them from the action's decoded AuditLogAction and Save encodes a new AuditLogAction
 * built from them. The attributes switch off property-change notifications and enable change
 * tracking for both fields, and one rule requires a message that is not blank.
 */
using System;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class WriteToAuditLogActionDetailViewModel : ActionDetailViewModel
    {
        private bool _isCritical;
        private string _logMessage;

        public WriteToAuditLogActionDetailViewModel()
            : base(ActionTypes.WriteToAuditLogAction, UseOption.Optional)
        {
            // The rule fails on a null, empty or whitespace-only message.
            AddValidationRule(
                () => LogMessage,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.LogMessage),
                x => Properties.Resources.WriteToAuditLogActionDetailViewModel_LogMessageField_Error);

        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string LogMessage
        {
            get { return _logMessage; }
            set { SetField2(ref _logMessage, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsCritical
        {
            get { return _isCritical; }
            set { SetField2(ref _isCritical, value); }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action) resource;
            // Returns without loading when an existing action is of another type. A new action of
            // another type starts with empty parameters.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            base.Load(resource, response);

            // Only a matching action type is decoded; otherwise defaults come from a new
            // AuditLogAction.
            AuditLogAction parameters = action.ActionType == MyActionType
                ? ParameterHelper.DecodeAsAuditLogAction(action)
                : new AuditLogAction();
            LogMessage = parameters.TextTemplate;
            IsCritical = parameters.IsCritical;

            // The properties are set first and tracking is reset afterwards, so the loaded values
            // become the unchanged baseline.
            ResetChanges();
            UpdateState();
        }
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var action = (CentralServer.Action)resource;

            // A new object is built on every Save, so only these two values are encoded.
            var parameter = new AuditLogAction
            {
                IsCritical = IsCritical,
                TextTemplate = LogMessage
            };
            ParameterHelper.Encode(parameter, action);
        }

        protected override string GenerateTitle()
        {
            // If GetTarget returns null, target is null and string.Format puts an empty string in
            // its place.
            var target = GetTarget()?.Title;
            var type = MyActionType.GetDisplayName();

            return string.Format(Properties.Resources.WriteToAuditLogActionDetailViewModel_GenerateTitle_Format, target, type);
        }
    }
}
