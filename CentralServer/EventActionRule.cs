using System;

namespace CentralServer
{
    /// <summary>
    /// A rule that runs actions when its events are raised.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.EventActionRule)]
    public class EventActionRule : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.EventActionRule; }
        }

        /// <summary>
        /// The event that runs the rule.
        /// </summary>
        public int EventId { get; set; }

        /// <summary>
        /// The resource the event comes from; 0 for any.
        /// </summary>
        public int SourceId { get; set; }

        /// <summary>
        /// The action the rule runs; 0 for none.
        /// </summary>
        public int ActionId { get; set; }

        /// <summary>
        /// The resource the action works on.
        /// </summary>
        public int TargetId { get; set; }

        /// <summary>
        /// The action's numeric parameter.
        /// </summary>
        public int ActionParameter { get; set; }

        /// <summary>
        /// The resource the action takes as its parameter (a channel, a door …); 0 for none.
        /// </summary>
        public int ActionParameterId { get; set; }

        /// <summary>
        /// The event condition that must hold for the rule to run; 0 for none.
        /// </summary>
        public int ConditionId { get; set; }

        /// <summary>
        /// The event schedule within which the rule runs; 0 for always.
        /// </summary>
        public int ScheduleId { get; set; }

        /// <summary>
        /// After running, the rule pauses this long, in milliseconds; 0 for no pause.
        /// </summary>
        public int PauseTime { get; set; }

        public EventActionRulePauseMode PauseMode { get; set; }
    }
}
