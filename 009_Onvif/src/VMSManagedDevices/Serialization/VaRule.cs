using Wcf.MessageContracts.Onvif;

namespace VMSManagedDevices.Serialization
{
    /// <summary>
    /// An analytics rule configured on the camera, with the description of its rule type.
    /// </summary>
    public class VaRule
    {
        public VaRule(string configurationToken, Config config, ConfigDescription configDescription)
        {
            ConfigurationToken = configurationToken;
            Config = config;
            ConfigDescription = configDescription;
        }

        /// <summary>The video analytics configuration the rule belongs to.</summary>
        public string ConfigurationToken { get; }

        public Config Config { get; }

        /// <summary>The rule type's description (its messages); null when the camera gives none.</summary>
        public ConfigDescription ConfigDescription { get; }

        /// <summary>
        /// The name of the analytics event a rule's data item raises: "Line1/Crossed".
        /// </summary>
        public static string GetRuleId(string ruleName, string itemName)
        {
            return ruleName + "/" + itemName;
        }
    }
}
