using System.Collections.Generic;

namespace VMSManagedDevices.Serialization
{
    /// <summary>
    /// The notifications the camera lists in its event properties, by topic.
    /// </summary>
    public class EventPropertiesConfiguration
    {
        private readonly Dictionary<string, VaMessage> _messages = new Dictionary<string, VaMessage>();

        public EventPropertiesConfiguration(IEnumerable<VaMessage> messages)
        {
            foreach (var message in messages)
            {
                _messages[message.Id] = message;
            }
        }

        /// <summary>
        /// The message of a topic without namespace prefixes, matched exactly; null when not listed.
        /// </summary>
        public VaMessage FindMessageByCleanTopic(string cleanTopic)
        {
            return _messages.TryGetValue(cleanTopic, out var message) ? message : null;
        }
    }
}
