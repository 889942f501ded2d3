/*
 * Edits the settings of an MQTT message event and writes them into the event resource. Load takes
 * a new event or a stored event of this type, decodes its MQTT data (or defaults) into four
 * tracked properties, then clears the change tracking. Save runs the base save and then encodes
 * the same four properties into the resource. Validation requires a non-blank topic and, only when
 * IsRegExp is set, text that passes BoostRegex.QuickValidate.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The page of an MQTT message event: the topic, the text the message must match (literally
    /// or as a regular expression) and the quality of service.
    /// </summary>
    public class MqttClientEventDetailViewModel : EventDetailViewModel
    {
        private string _topic;
        private string _text;
        private bool _isRegExp;
        private MqttClientWillQoS _qoS;

        public MqttClientEventDetailViewModel() : base(EventTypes.MqttClientEvent, UseOption.Optional)
        {
            Validation |= ValidationType.Cached;
            // A topic of only spaces, such as "  ", fails the same as an empty one.
            AddValidationRule(() => Topic, () => this,
                x => !string.IsNullOrWhiteSpace(x.Topic),
                x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
            // Only a regular-expression text is checked; any literal text passes.
            AddValidationRule(() => Text, () => this,
                x => !x.IsRegExp || BoostRegex.QuickValidate(x.Text),
                x => string.Format(Resources.GenericValidation_Field_NotValidRegexp_ErrorFormat));
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Topic { get => _topic; set => SetField2(ref _topic, value); }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Text { get => _text; set => SetField2(ref _text, value); }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsRegExp { get => _isRegExp; set => SetField2(ref _isRegExp, value); }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public MqttClientWillQoS QoS { get => _qoS; set => SetField2(ref _qoS, value); }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var evt = (CentralServer.Event)resource;

            // A stored event of another type is not this page's.
            if (!resource.IsNew() && evt.EventType != MyEventType) return;

            base.Load(resource, response);
            // Past the early return, only a new event can reach the default branch: a new event
            // whose type is not yet MQTT starts from a fresh MqttClientEvent's values.
            var data = evt.EventType == MyEventType ? evt.DecodeAsMqttClientEvent() : new MqttClientEvent();
            Topic = data.Topic;
            Text = data.Text;
            IsRegExp = data.IsRegularExpression;
            QoS = data.QoS;

            // Loaded values are not user edits.
            ResetChanges();
            Update();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            // The four values are encoded only after base.Save has run, so they are written onto
            // the resource the base page has already filled.
            new MqttClientEvent
            {
                Topic = Topic,
                Text = Text,
                IsRegularExpression = IsRegExp,
                QoS = QoS
            }.Encode(resource);
        }

        protected override string GenerateTitle()
        {
            // The title reuses the data-source title format; the source part is null when no
            // source is chosen.
            return string.Format(Resources.DataSourceEventDetailViewModel_GenerateTitle_Format, GetSource()?.Title, MyEventType.GetDisplayName());
        }
    }
}
