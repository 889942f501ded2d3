namespace VMSManagedDevices.Serialization
{
    /// <summary>
    /// What the camera tells about its analytics: the notifications it lists and the rules
    /// configured on it.
    /// </summary>
    public class AnalyticsConfiguration
    {
        public AnalyticsConfiguration(EventPropertiesConfiguration eventPropertiesConfiguration, AnalyticsRuleConfiguration analyticsRuleConfiguration)
        {
            EventPropertiesConfiguration = eventPropertiesConfiguration;
            AnalyticsRuleConfiguration = analyticsRuleConfiguration;
        }

        public EventPropertiesConfiguration EventPropertiesConfiguration { get; }

        public AnalyticsRuleConfiguration AnalyticsRuleConfiguration { get; }
    }
}
