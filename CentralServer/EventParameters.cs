using System;

namespace CentralServer
{
    /// <summary>
    /// The settings of a data source event: the text a data source's message must match.
    /// </summary>
    [Serializable]
    public class DataSourceEventData
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// The settings of an SMS received event: the sender's number and the text the message must
    /// match, literally or as a regular expression.
    /// </summary>
    [Serializable]
    public class SmsMessageReceivedEvent
    {
        public string PhoneNumber { get; set; }

        public string Text { get; set; }

        public bool IsRegularExpression { get; set; }
    }

    /// <summary>
    /// Reads the settings of the event types from an event's parameter blob.
    /// </summary>
    public static class EventParameterHelper
    {
        public static DataSourceEventData DecodeAsDataSourceEventData(this Event ev)
        {
            return ParameterHelper.Decode<DataSourceEventData>(ev);
        }

        public static SmsMessageReceivedEvent DecodeAsSmsMessageReceivedEvent(this Event ev)
        {
            return ParameterHelper.Decode<SmsMessageReceivedEvent>(ev);
        }

        public static MqttClientEvent DecodeAsMqttClientEvent(this Event ev)
        {
            return ParameterHelper.Decode<MqttClientEvent>(ev);
        }

        public static ExternalEventData DecodeAsExternalEventData(this Event ev)
        {
            return ParameterHelper.Decode<ExternalEventData>(ev);
        }
    }

    /// <summary>
    /// The settings of an MQTT message event: the topic, the text the message must match
    /// (literally or as a regular expression) and the quality of service of the subscription.
    /// </summary>
    [Serializable]
    public class MqttClientEvent
    {
        public string Topic { get; set; }

        public string Text { get; set; }

        public bool IsRegularExpression { get; set; }

        public MqttClientWillQoS QoS { get; set; }
    }

    /// <summary>
    /// The settings of an external event: the id an outside program reports it by.
    /// </summary>
    [Serializable]
    public class ExternalEventData
    {
        public string EventId { get; set; }
    }
}
