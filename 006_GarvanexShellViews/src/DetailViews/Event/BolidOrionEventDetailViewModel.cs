/*
 * Edits the Bolid Orion part of an event, which is a single code taken from the OrionEventCodes
 * values other than zero. Load decodes the code from the event's payload, or starts from an empty
 * BolidOrionData when a new event has another type, and then resets change tracking. Save lets the
 * base class write its fields first and then encodes the code into the event. A validation rule
 * rejects any code outside Codes.
 */
using System;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Utililities;
using System.Linq;
using System.ComponentModel;
using Garvanex.Infrastructure.Validation;
using Garvanex.Data.Localization;


namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class BolidOrionEventDetailViewModel : EventDetailViewModel
    {
        /// <summary>
        /// Zero is left out of the list, so a default or undecoded code of 0 fails the validation
        /// rule in the constructor.
        /// </summary>
        public readonly BindingList<OrionEventCodes> Codes = new BindingList<OrionEventCodes>(Enum.GetValues(typeof(OrionEventCodes)).Cast<OrionEventCodes>().Where(x => x != 0).ToList());

        public BolidOrionEventDetailViewModel()
            : base(global::CentralServer.EventTypes.BolidOrion, UseOption.Required)
        {
            AddValidationRule(() => Code, () => this, x => Codes.Contains(x.Code),
                    x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
        }

        OrionEventCodes _code;
        [Infrastructure.Bindings.TrackChanges, Infrastructure.Bindings.NotifyPropertyChanged(false)]
        public OrionEventCodes Code
        {
            get { return _code; }
            set { SetField2(ref _code, value); }
        }

        BolidOrionData _data;

        
        public override void Load(ICSObject resource, ObjectResult response)
        {
            var evt = (global::CentralServer.Event)resource;
            // An existing event of another type is left unloaded; only a new event may be shown
            // under this type.
            if(!resource.IsNew() && evt.EventType != MyEventType)
                return;

            base.Load(resource, response);

            // A new event whose type is not yet BolidOrion has no payload to decode, so it starts
            // from a fresh BolidOrionData.
            _data = evt.EventType == MyEventType
                ? evt.DecodeAsBolidOrionData() 
                : new BolidOrionData();
            Code = (OrionEventCodes)_data.Code;

            // Called after Code is set so that the loaded value does not count as a user change.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var evt = (global::CentralServer.Event)resource;

            // A new BolidOrionData carries only Code, so Save writes only the code into the event.
            new BolidOrionData
            {
                Code = (int)Code
            }.Encode(evt);
        }

        protected override string GenerateTitle()
        {
            var sourceTitle = GetSource()?.Title;
            var eventType = Utils.GetDisplayName(MyEventType);
            return string.Format(Resources.BolidOrionEventDetailViewModel_GenerateTitle_Format, sourceTitle, eventType);
        }
    }
}
