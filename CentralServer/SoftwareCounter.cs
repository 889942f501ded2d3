using System;

namespace CentralServer
{
    /// <summary>
    /// A counter kept by a server, counted up and reset by events and actions.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.SoftwareCounter)]
    public class SoftwareCounter : Resource
    {
        /// <summary>
        /// The counter's options, as bits.
        /// </summary>
        [Flags]
        public enum Flags
        {
            None = 0,

            /// <summary>
            /// The counter goes back to its reset value when it reaches AutoResetValueLimit.
            /// </summary>
            SC_CF_ENABLE_AUTO_RESET = 1
        }

        /// <summary>
        /// The server that keeps the counter.
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// The value the counter takes when reset.
        /// </summary>
        public int ResetValue { get; set; }

        /// <summary>
        /// The value at which the counter resets itself when auto reset is on.
        /// </summary>
        public int AutoResetValueLimit { get; set; }

        public Flags CounterFlags { get; set; }
    }
}
