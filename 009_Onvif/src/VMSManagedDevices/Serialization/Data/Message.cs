namespace VMSManagedDevices.Serialization.Data
{
    /// <summary>
    /// Where a device's notification message came from.
    /// </summary>
    public enum MessageSource
    {
        /// <summary>
        /// The device's ONVIF event service.
        /// </summary>
        Device
    }

    /// <summary>
    /// A notification message of a device as XML, with its source.
    /// </summary>
    public class Message
    {
        public string Xml { get; set; }

        public MessageSource Source { get; set; }
    }
}
