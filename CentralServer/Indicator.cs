using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// An indicator that holds the value of an analog signal, as read from a sensor.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Indicator)]
    public class Indicator : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.Indicator; }
        }

        /// <summary>
        /// One of the values an indicator shows, with its title and colour.
        /// </summary>
        [Serializable]
        public class State
        {
            public string Title { get; set; }

            /// <summary>
            /// The state's colour, as ARGB.
            /// </summary>
            public int ArgbColor { get; set; }
        }

        /// <summary>
        /// The server that keeps the indicator's value.
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// Whether the server keeps the value across its restarts.
        /// </summary>
        public bool SaveState { get; set; }

        /// <summary>
        /// The indicator's states, in order: its value picks one by position.
        /// </summary>
        public List<State> States { get; set; }

        public override object Clone()
        {
            var clone = (Indicator)base.Clone();
            clone.States = States?.ConvertAll(x => new State { Title = x.Title, ArgbColor = x.ArgbColor });
            return clone;
        }
    }
}
