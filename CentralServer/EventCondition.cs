using System;

namespace CentralServer
{
    /// <summary>
    /// A condition that rules set and test, with a state kept on its server.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.EventCondition)]
    public class EventCondition : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.EventCondition; }
        }

        /// <summary>
        /// The server that keeps the condition's state.
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// The state the condition starts in.
        /// </summary>
        public bool DefaultState { get; set; }

        /// <summary>
        /// Whether the server keeps the state across its restarts.
        /// </summary>
        public bool SaveState { get; set; }
    }
}
