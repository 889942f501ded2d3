using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// The kinds of event the server raises.
    /// </summary>
    public enum EventTypes
    {
        None = 0,
        /// <summary>
        /// Raised at set times of the week, or periodically.
        /// </summary>
        Schedule = 1,
        DigitalInput = 2,
        DataSource = 3,
        ExternalServiceEvent = 4,
        SmsMessageReceivedEvent = 5,
        BolidOrion = 6,
        GenericEvent11 = 7,
        /// <summary>
        /// Raised when a message arrives on an MQTT topic.
        /// </summary>
        MqttClientEvent = 8,
        /// <summary>
        /// Raised when an outside program reports an event by its id.
        /// </summary>
        ExternalEvent = 9,
        /// <summary>
        /// Raised when a zone of an access control system reports a status code.
        /// </summary>
        AccessControlSecurityZoneEvent = 200,
        /// <summary>
        /// Raised when a partition of an access control system reports a status code.
        /// </summary>
        AccessControlSecurityPartitionEvent = 201,
        /// <summary>
        /// Raised when an output of an access control system reports a status code.
        /// </summary>
        AccessControlSecurityOutputEvent = 202,
        /// Raised when a variable's value meets a condition (see VariableConditionEventData).
        /// </summary>
        VariableCondition = 500,
        /// <summary>
        /// Raised by a video-analytics rule of the source channel's camera.
        /// </summary>
        VcaEvent = 501,
        /// Raised when a Bolid Orion alarm panel reports a camera's event.
        /// </summary>
        BolidOrionCamera = 300,
    }

    /// <summary>
    /// An event rules can react to. Its type-specific settings sit in <see cref="Parameters"/>
    /// (see <see cref="ParameterHelper"/>).
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Event)]
    public class Event : Resource, IParameterized
    {
        public override ResourceType Type
        {
            get { return ResourceType.Event; }
        }

        public EventTypes EventType { get; set; }

        /// <summary>
        /// The resource that raises the event, 0 for none.
        /// </summary>
        public int SourceId { get; set; }

        /// <summary>
        /// A further resource the event's type uses, e.g. the calendar of a scheduled event.
        /// </summary>
        public int ResourceParameterId { get; set; }

        public string Parameters { get; set; }
    }

    /// <summary>
    /// The settings of a scheduled event: the times of the week it is raised at and, when
    /// periodic, the repeat interval.
    /// </summary>
    [Serializable]
    public class ScheduledEventData
    {
        /// <summary>
        /// Seconds since the start of the week.
        /// </summary>
        public List<int> Times { get; set; }

        /// <summary>
        /// Seconds between repeats; 0 when the event is not periodic.
        /// </summary>
        public int RepeatTimeSec { get; set; }
    }
}
