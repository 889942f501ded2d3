/*
 * Holds the phone number and message of an SMS action and moves them between the resource and the
 * editor. Load decodes SmsData from an action of this type, or starts empty for a new action of
 * another type, then resets change tracking. Save lets the base class write its fields first and
 * then encodes the two values into the action. The constructor's rules require both values to be
 * non-blank and the phone number to pass ValidationHelpers.IsValidPhoneNumber.
 */
using System;
using System.Linq.Expressions;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class SendSmsActionDetailViewModel : ActionDetailViewModel
    {
        #region Init

        public SendSmsActionDetailViewModel()
            : base(ActionTypes.SendSmsAction)
        {
            // Two rules cover the phone number, so a blank value can report both the empty-field
            // and the invalid-number error.
            AddValidationRule(() => PhoneNumber, () => this, x => !string.IsNullOrWhiteSpace(x.PhoneNumber), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            AddValidationRule(() => PhoneNumber, () => this, x => ValidationHelpers.IsValidPhoneNumber(x.PhoneNumber), x => string.Format(Resources.GenericValidation_FieldIsNotValidPhoneNumber_ErrorFormat));
            AddValidationRule(() => SmsText, () => this, x => !string.IsNullOrWhiteSpace(x.SmsText), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }
        #endregion

        #region Fields
        private string _phoneNumber;
        private string _smsText;
        #endregion

        #region Properties

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string SmsText
        {
            get { return _smsText; }
            set { SetField2(ref _smsText, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { SetField2(ref _phoneNumber, value); }
        }
        #endregion

        #region Public methods
        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action) resource;

            // An existing action of another type is left untouched: the method returns before
            // base.Load, so nothing is loaded.
            if (!resource.IsNew() && action.ActionType != MyActionType)
                return;
            
            base.Load(resource, response);

            // A new resource of another type gets a fresh SmsData, so both fields start from its
            // defaults.
            var parameters = action.ActionType == MyActionType ? action.DecodeAsSmsData() : new SmsData();

            SmsText = parameters.Text;
            PhoneNumber = parameters.PhoneNumber;

            // Without this, the values just loaded would count as user edits.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // Base fields are written before the SMS parameters are encoded into the action.
            base.Save(resource, request);

            var action = (CentralServer.Action) resource;
            ParameterHelper.Encode(new SmsData {Text = SmsText, PhoneNumber = PhoneNumber}, action);
        }
        #endregion

        protected override string GenerateTitle()
        {
            // With no target the name is null, which string.Format renders as an empty string.
            var resourceName = GetTarget()?.Title;
            var actionTypeName = MyActionType.GetDisplayName();
            return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, resourceName, actionTypeName);
        }
    }
}
