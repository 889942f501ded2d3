/*
 * Edit model for an SMS message received event, holding a phone number, the message text and a
 * regex flag. The constructor turns on cached validation and adds a check on Text that applies
 * only while IsRegExp is set. Load copies the three values from the event's decoded parameters and
 * then resets change tracking. Save lets the base class write first, then encodes the three values
 * into the event.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Globals = Garvanex.Shell.Globals;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// A view model that represents a SMS message received event in CS Advanced.  
    /// </summary>
    public class SmsMessageReceivedEventDetailViewModel : EventDetailViewModel
    {
        private bool _isRegExp;
        private string _phoneNumber;
        private string _text;

        public SmsMessageReceivedEventDetailViewModel() : base(EventTypes.SmsMessageReceivedEvent, UseOption.Optional)
        {
            Validation |= ValidationType.Cached;
            // Example: with IsRegExp false, any Text passes. With IsRegExp true, a Text that fails
            // BoostRegex.QuickValidate produces the invalid-regexp error.
            AddValidationRule(
                () => Text, 
                () => this, 
                x => !x.IsRegExp || BoostRegex.QuickValidate(x.Text),
                x => string.Format(Resources.GenericValidation_Field_NotValidRegexp_ErrorFormat));
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsRegExp { get => _isRegExp; set => SetField2(ref _isRegExp, value); }
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string PhoneNumber { get => _phoneNumber; set => SetField2(ref _phoneNumber, value); }
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Text { get => _text; set => SetField2(ref _text, value); }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            CentralServer.Event evt = (CentralServer.Event)resource;

            // An existing event of another type is left unloaded. A new resource continues, and
            // since its type differs it gets a default SmsMessageReceivedEvent.
            if (!resource.IsNew() && evt.EventType != MyEventType) return;

            base.Load(resource, response);
            var param = evt.EventType == MyEventType ? evt.DecodeAsSmsMessageReceivedEvent() : new SmsMessageReceivedEvent();
            Text = param.Text;
            PhoneNumber = param.PhoneNumber;
            IsRegExp = param.IsRegularExpression;

            // Resetting after the setters means the loaded values are not counted as user changes.
            ResetChanges();
            Update();
        }
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            CentralServer.Event evt = (CentralServer.Event)resource;
            ParameterHelper.Encode(new SmsMessageReceivedEvent()
            {
                Text = Text,
                PhoneNumber = PhoneNumber,
                IsRegularExpression = IsRegExp
            }, evt);
        }

        protected override string GenerateTitle()
        {
            // The source title is null when GetSource returns null, and string.Format then inserts
            // an empty string for it.
            var source = GetSource()?.Title;
            var evtTitle = MyEventType.GetDisplayName();
            return string.Format(Resources.DataSourceEventDetailViewModel_GenerateTitle_Format, source, evtTitle);
        }
    }
}
