/*
 * Edits the settings of an alarm panel camera event on top of the common event page: the event
 * code, chosen from an enum list, and the reporting panel, picked through a resource selection
 * command. Load fills both from the event and then marks them as unchanged, and Save writes them
 * back after the base page has saved its own fields. Both values are checked by validation rules
 * that are set up in the constructor. The page title is built from the source's title and the
 * display name of the event type.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The page of an alarm panel camera event: the camera (the source), the alarm panel that
    /// reports the event and the panel's code. The panel is kept in ResourceParameterId.
    /// </summary>
    public class BolidOrionCameraEventDetailViewModel : EventDetailViewModel
    {
        /// <summary>
        /// The zero member is left out, so a code of zero never counts as a valid choice.
        /// </summary>
        public readonly BindingList<OrionCameraEventCodes> Codes = new BindingList<OrionCameraEventCodes>(Enum.GetValues(typeof(OrionCameraEventCodes)).Cast<OrionCameraEventCodes>().Where(x => x != 0).ToList());

        private OrionCameraEventCodes _code;
        private int _bolidOrionId;

        public BolidOrionCameraEventDetailViewModel()
            : base(EventTypes.BolidOrionCamera, UseOption.Required)
        {
            // Code fails if it is the zero value or a number with no enum member, because neither
            // is in Codes.
            AddValidationRule(() => Code, () => this, x => Codes.Contains(x.Code),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
            // A panel id of 0 means no panel has been picked, so the page is invalid until one is
            // chosen.
            AddValidationRule(() => BolidOrionId, () => this, x => x.BolidOrionId != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            // When a panel is picked, the callback stores its id and then runs UpdateState so the
            // page's state follows the new value.
            var selectPanel = Common.Utils.CreateSelectResourceCommand<CentralServer.BolidOrionConfig>(() => BolidOrionId, x =>
            {
                BolidOrionId = x;
                UpdateState();
            }, false);
            SelectBolidOrionIdCommand = selectPanel;
            RegisterCommand(selectPanel);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public OrionCameraEventCodes Code
        {
            get { return _code; }
            set { SetField2(ref _code, value); }
        }

        /// <summary>
        /// The alarm panel that reports the event.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public int BolidOrionId
        {
            get { return _bolidOrionId; }
            set { SetField2(ref _bolidOrionId, value); }
        }

        public ICommand SelectBolidOrionIdCommand { get; }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var evt = (CentralServer.Event)resource;
            // When an existing event has a different type, nothing is loaded, not even the base
            // fields. A new event of any type goes on, so a newly created event gets defaults.
            if (!resource.IsNew() && evt.EventType != MyEventType)
            {
                return;
            }

            base.Load(resource, response);
            var isMine = evt.EventType == MyEventType;
            // When the event is not of this type, the code comes from a fresh BolidOrionData
            // rather than from decoding the event.
            Code = (OrionCameraEventCodes)(isMine ? evt.DecodeAsBolidOrionData() : new BolidOrionData()).Code;
            BolidOrionId = isMine ? evt.ResourceParameterId : 0;
            // The loaded values become the baseline, so they are not counted as user edits.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // The base fields are saved first. The panel then goes into ResourceParameterId and
            // the code is encoded into the same event, so both writes must follow the base save.
            base.Save(resource, request);
            var evt = (CentralServer.Event)resource;
            evt.ResourceParameterId = BolidOrionId;
            new BolidOrionData { Code = (int)Code }.Encode(evt);
        }

        protected override string GenerateTitle()
        {
            // If there is no source, GetSource() returns null and the ?. operator passes a null
            // title to the format.
            return string.Format(Resources.BolidOrionEventDetailViewModel_GenerateTitle_Format, GetSource()?.Title, Garvanex.Data.Localization.Utils.GetDisplayName(MyEventType));
        }
    }
}
