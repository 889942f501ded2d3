using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    /// <summary>
    /// What a message handler turns a device's notification messages into.
    /// </summary>
    public enum MessageHandlerType
    {
        AnalyticsModule,
        Action,
        Condition,
        ConfigurationChanged
    }

    /// <summary>
    /// A user-defined event of a channel: it picks the device's notification messages whose
    /// values meet all its conditions. The namespaces give the prefixes its XPath expressions use.
    /// </summary>
    public class MessageHandler
    {
        public string Uid { get; set; }

        public string Name { get; set; }

        public MessageHandlerType Type { get; set; }

        public bool IsEnabled { get; set; }

        /// <summary>
        /// The notification message the handler was made from.
        /// </summary>
        public Message Message { get; set; }

        public MessageSource MessageSource { get; set; }

        /// <summary>
        /// The namespace of each prefix, by prefix.
        /// </summary>
        public Dictionary<string, string> Namespaces { get; set; } = new Dictionary<string, string>();

        public List<Condition> Conditions { get; set; } = new List<Condition>();
    }

    /// <summary>
    /// A test of a message handler: the value XPath selects in a message equals Statement.
    /// </summary>
    public class Condition
    {
        public string Name { get; set; }

        public string XPath { get; set; }

        public string Statement { get; set; }

        /// <summary>
        /// Statement is a regular expression the value must match rather than equal.
        /// </summary>
        public bool IsRegexp { get; set; }

        /// <summary>
        /// The value is compared with Statement with its letters' case.
        /// </summary>
        public bool IsCaseSensitive { get; set; }
    }
}
