using System.Collections.Generic;
using System.Linq;
using VMSManagedDevices.Serialization;
using Wcf.MessageContracts.Onvif;

namespace VMSManagedDevices.Onvif.Clients
{
    /// <summary>
    /// The calls the system makes to a device's ONVIF services.
    /// </summary>
    public class OnvifClient
    {
        private readonly IOnvifServices _services;

        public OnvifClient(IOnvifServices services)
        {
            _services = services;
        }

        public Capabilities GetDeviceCapabilities(DeviceContext context)
        {
            return _services.GetCapabilities(context.CancellationToken);
        }

        public VideoSourceConfiguration[] GetVideoSourceConfigurations(DeviceContext context)
        {
            return _services.GetVideoSourceConfigurations(context.CancellationToken) ?? new VideoSourceConfiguration[0];
        }

        /// <summary>
        /// The notifications the device lists and its analytics rules, each rule with the
        /// description of its type; null when the device has neither.
        /// </summary>
        public AnalyticsConfiguration GetAnalyticsConfiguration(DeviceContext context)
        {
            var properties = _services.GetEventProperties(context.CancellationToken) ?? new Dictionary<string, MessageDescription>();
            var configurations = _services.GetVideoAnalyticsConfigurations(context.CancellationToken) ?? new VideoAnalyticsConfiguration[0];
            if (properties.Count == 0 && configurations.Length == 0) return null;

            var messages = properties.Select(x => new VaMessage(XmlUtils.RemoveNsPrefix(x.Key), x.Value?.IsProperty != true));

            var rules = new List<VaRule>();
            foreach (var configuration in configurations)
            {
                var descriptions = _services.GetSupportedRules(configuration.token, context.CancellationToken) ?? new ConfigDescription[0];
                foreach (var rule in configuration.Rules ?? new Config[0])
                {
                    rules.Add(new VaRule(configuration.token, rule, descriptions.FirstOrDefault(x => x.Name == rule.Type)));
                }
            }

            return new AnalyticsConfiguration(new EventPropertiesConfiguration(messages), new AnalyticsRuleConfiguration(rules));
        }

        /// <summary>
        /// A monitor of the device's notifications; null when the device has no event service.
        /// </summary>
        public PullPointEventMonitor GetEventMonitor(DeviceContext context)
        {
            return _services.GetCapabilities(context.CancellationToken)?.Events == null ? null : new PullPointEventMonitor(_services);
        }
    }
}
