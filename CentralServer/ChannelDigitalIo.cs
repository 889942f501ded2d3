using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// A digital input or output of a channel's device, as the channel keeps it: the device's id
    /// of the contact, the name the user gave it and whether the server uses it.
    /// </summary>
    [Serializable]
    public abstract class ChannelDigitalIo<TSelf> where TSelf : ChannelDigitalIo<TSelf>
    {
        public int Id { get; set; }

        public string Title { get; set; }

        public bool IsEnabled { get; set; }

        public TSelf Copy()
        {
            return (TSelf)MemberwiseClone();
        }

        /// <summary>
        /// Takes the user's settings (name and use) from the channel's earlier copy of the contact,
        /// keeping what the device reports.
        /// </summary>
        public void Merge(TSelf old)
        {
            Title = old.Title;
            IsEnabled = old.IsEnabled;
        }
    }

    [Serializable]
    public class ChannelDigitalInput : ChannelDigitalIo<ChannelDigitalInput>
    {
    }

    [Serializable]
    public class ChannelDigitalOutput : ChannelDigitalIo<ChannelDigitalOutput>
    {
    }

    /// <summary>
    /// The state a device reports of one of its digital contacts.
    /// </summary>
    [Serializable]
    public class DeviceDigitalState
    {
        public enum States
        {
            Released = 0,
            Pressed = 1,
        }

        public int Id { get; set; }

        public States State { get; set; }
    }

    /// <summary>
    /// What a channel's device reports of its configuration: its digital inputs and outputs and
    /// their present states.
    /// </summary>
    [Serializable]
    public class ChannelConfigurationDefinitions
    {
        public List<ChannelDigitalInput> DigitalInputs { get; set; } = new List<ChannelDigitalInput>();

        public List<ChannelDigitalOutput> DigitalOutputs { get; set; } = new List<ChannelDigitalOutput>();

        public List<DeviceDigitalState> DigitalInputStates { get; set; } = new List<DeviceDigitalState>();

        public List<DeviceDigitalState> DigitalOutputStates { get; set; } = new List<DeviceDigitalState>();
    }
}
