namespace VMSManagedDevices.Serialization
{
    /// <summary>
    /// A notification the camera lists in its event properties.
    /// </summary>
    public class VaMessage
    {
        public VaMessage(string id, bool isSupported)
        {
            Id = id;
            IsSupported = isSupported;
        }

        /// <summary>The topic without namespace prefixes; it names the analytics event.</summary>
        public string Id { get; }

        /// <summary>
        /// True for plain events. Property messages report a state on every change (true and
        /// false), so each one is not an event.
        /// </summary>
        public bool IsSupported { get; }
    }
}
