namespace VMSManagedDevices.Serialization.Data
{
    /// <summary>
    /// The ONVIF options of a device, stored in its configuration; a null option is not set.
    /// </summary>
    public class DeviceOnvifConfiguration
    {
        public bool? UseLegacyAuthentication { get; set; }

        public bool? DisableCache { get; set; }

        public bool? PreferVersion1Services { get; set; }
    }
}
