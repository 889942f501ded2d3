using System.Collections.Generic;

namespace VMSManagedDevices.Serialization
{
    /// <summary>
    /// The events of one channel in one notification batch. A list or state map stays null when
    /// the batch had no event of its kind.
    /// </summary>
    public class DeviceEvents
    {
        /// <summary>Analytics events by name, in the order they came.</summary>
        public List<KeyValuePair<string, string>> VcaEvents { get; set; }

        /// <summary>The last state of each digital input, by input token.</summary>
        public Dictionary<string, bool> DigitalInputStates { get; set; }

        /// <summary>The last state of each relay, by relay token.</summary>
        public Dictionary<string, bool> DigitalOutputStates { get; set; }

        /// <summary>Set when the channel has motion.</summary>
        public MotionInfo MotionInfo { get; set; }
    }
}
