/*
 * Keeps the command code of an alarm panel action as one OrionCommandCodes value, validated
 * against the Codes list offered to the view. Load decodes the code from the action's data when
 * the action is of this type, and otherwise takes the code of a fresh BolidOrionData. Save encodes
 * a new BolidOrionData holding only the code into the resource.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// The page of an alarm panel action: the target and the command code sent to the panel.
    /// </summary>
    public class BolidOrionActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// The zero member is left out, so a code of zero never counts as a valid choice.
        /// </summary>
        public readonly BindingList<OrionCommandCodes> Codes = new BindingList<OrionCommandCodes>(Enum.GetValues(typeof(OrionCommandCodes)).Cast<OrionCommandCodes>().Where(x => x != 0).ToList());

        private OrionCommandCodes _code;

        public BolidOrionActionDetailViewModel()
            : base(ActionTypes.BolidOrionAction, UseOption.Required)
        {
            // Any number cast to OrionCommandCodes that is not in Codes fails as well, not only
            // zero.
            AddValidationRule(() => Code, () => this, x => Codes.Contains(x.Code),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public OrionCommandCodes Code
        {
            get { return _code; }
            set { SetField2(ref _code, value); }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            // An existing action of another type is not loaded at all; a new action is loaded
            // whatever its type.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            base.Load(resource, response);
            // A new action of another type has no data to decode, so the code of a new
            // BolidOrionData is used instead.
            Code = (OrionCommandCodes)(action.ActionType == MyActionType ? action.DecodeAsBolidOrionData() : new BolidOrionData()).Code;
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            // The data is rebuilt from Code alone rather than decoded and updated.
            new BolidOrionData { Code = (int)Code }.Encode(resource);
        }

        protected override string GenerateTitle()
        {
            return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, GetTarget()?.Title, MyActionType.GetDisplayName());
        }
    }
}
