using System.Collections.Generic;
using System.Linq;

namespace VMSManagedDevices.Serialization
{
    /// <summary>
    /// The analytics rules configured on the camera. A notification names its rule loosely (by
    /// name, by topic, with or without its configuration), and the same name may be used in more
    /// than one configuration, so the single lookups answer only when exactly one rule fits.
    /// </summary>
    public class AnalyticsRuleConfiguration
    {
        private readonly List<VaRule> _rules;

        public AnalyticsRuleConfiguration(IEnumerable<VaRule> rules)
        {
            _rules = rules.ToList();
        }

        /// <summary>The rule of that name in that configuration.</summary>
        public VaRule FindRule(string configurationToken, string name)
        {
            return SingleOrNull(FindRules(name).Where(x => x.ConfigurationToken == configurationToken));
        }

        /// <summary>The rule of that name when only one configuration has it.</summary>
        public VaRule FindRule(string name)
        {
            return SingleOrNull(FindRules(name));
        }

        /// <summary>All rules of that name.</summary>
        public IEnumerable<VaRule> FindRules(string name)
        {
            return _rules.Where(x => x.Config?.Name == name);
        }

        /// <summary>The one rule of that configuration whose type raises the topic.</summary>
        public VaRule FindRuleByTopic(string configurationToken, string topic)
        {
            return SingleOrNull(RulesRaising(topic).Where(x => x.ConfigurationToken == configurationToken));
        }

        /// <summary>The one rule whose type raises the topic.</summary>
        public VaRule FindRuleByTopic(string topic)
        {
            return SingleOrNull(RulesRaising(topic));
        }

        private IEnumerable<VaRule> RulesRaising(string topic)
        {
            var cleanTopic = XmlUtils.RemoveNsPrefix(topic);
            return _rules.Where(x => x.ConfigDescription?.Messages?.Any(m => m?.ParentTopic != null && XmlUtils.RemoveNsPrefix(m.ParentTopic) == cleanTopic) == true);
        }

        private static VaRule SingleOrNull(IEnumerable<VaRule> rules)
        {
            var found = rules.Take(2).ToList();
            return found.Count == 1 ? found[0] : null;
        }
    }
}
