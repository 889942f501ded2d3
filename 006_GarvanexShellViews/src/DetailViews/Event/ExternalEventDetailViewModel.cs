using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The page of an external event: the id an outside program reports the event by.
    /// </summary>
    public class ExternalEventDetailViewModel : EventDetailViewModel
    {
        private string _eventId;

        public ExternalEventDetailViewModel() : base(EventTypes.ExternalEvent, UseOption.Optional)
        {
            Validation |= ValidationType.Cached;
            AddValidationRule(() => EventId, () => this,
                x => !string.IsNullOrWhiteSpace(x.EventId),
                x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
        }

        /// <summary>
        /// The event editor this page belongs to (it holds the event type).
        /// </summary>
        public new EventViewModel ParentViewModel
        {
            get { return (EventViewModel)base.ParentViewModel; }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string EventId { get => _eventId; set => SetField2(ref _eventId, value); }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var evt = (CentralServer.Event)resource;

            // A stored event of another type is not this page's.
            if (!resource.IsNew() && evt.EventType != MyEventType) return;

            base.Load(resource, response);
            EventId = evt.EventType == MyEventType ? evt.DecodeAsExternalEventData().EventId : null;

            // Loaded values are not user edits.
            ResetChanges();
            Update();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            new ExternalEventData { EventId = EventId }.Encode(resource);
        }

        protected override string GenerateTitle()
        {
            // With no source the title is null, and string.Format writes it as empty.
            return string.Format(Resources.ExternalEventDetailViewModel_GenerateTitle_Format, GetSource()?.Title, MyEventType.GetDisplayName());
        }
    }
}
