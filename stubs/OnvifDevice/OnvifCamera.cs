// Stand-in for an ONVIF camera's device, media, analytics and event services: in-process, it answers the configuration it is given and raises the notifications it is given.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Schema;
using VMSManagedDevices.Onvif.Clients;
using Wcf.MessageContracts.Onvif;

namespace OnvifDevice
{
    /// <summary>
    /// A camera with an event service and a pull point. Its video sources, analytics and event
    /// properties are what the caller puts in; each <see cref="Raise"/> is one batch at the pull
    /// point, kept until a pull takes it.
    /// </summary>
    public class OnvifCamera : IOnvifServices
    {
        private const string SchemaNamespace = "http://www.onvif.org/ver10/schema";
        private readonly BlockingCollection<NotificationMessageHolderType[]> _pullPoint = new BlockingCollection<NotificationMessageHolderType[]>();

        /// <summary>The video sources, in the order the media service lists their configurations.</summary>
        public List<string> VideoSources { get; } = new List<string>();

        private readonly List<VideoAnalyticsConfiguration> _analyticsConfigurations = new List<VideoAnalyticsConfiguration>();

        /// <summary>The rule types every analytics configuration supports.</summary>
        private readonly List<ConfigDescription> _supportedRules = new List<ConfigDescription>();

        public Dictionary<string, MessageDescription> EventProperties { get; } = new Dictionary<string, MessageDescription>();

        /// <summary>
        /// A notification as the camera sends it: the topic and a tt:Message with the source and
        /// data items given as name/value pairs.
        /// </summary>
        public static NotificationMessageHolderType Notification(string topic, (string Name, string Value)[] source, (string Name, string Value)[] data)
        {
            var document = new XmlDocument();
            var message = document.CreateElement("tt", "Message", SchemaNamespace);
            message.SetAttribute("UtcTime", XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc));
            message.AppendChild(ItemList(document, "Source", source));
            message.AppendChild(ItemList(document, "Data", data));

            return new NotificationMessageHolderType
            {
                Topic = new TopicExpressionType { Any = new XmlNode[] { document.CreateTextNode(topic) } },
                Message = message
            };
        }

        /// <summary>
        /// Configures a rule in its own analytics configuration, of a rule type that raises the
        /// topic with one data item of the XML schema type ("int", "boolean").
        /// </summary>
        public void AddRule(string configurationToken, string ruleName, string ruleType, string topic, string itemName, string itemType)
        {
            var type = new XmlQualifiedName(ruleType, "http://www.onvif.org/ver10/rules");
            var item = new SimpleItemDescription { Name = itemName, Type = new XmlQualifiedName(itemType, XmlSchema.Namespace) };
            _supportedRules.Add(new ConfigDescription
            {
                Name = type,
                Messages = new[] { new ConfigDescriptionMessages { ParentTopic = topic, Data = new ItemListDescription { SimpleItemDescription = new[] { item } } } }
            });
            _analyticsConfigurations.Add(new VideoAnalyticsConfiguration { token = configurationToken, Rules = new[] { new Config { Name = ruleName, Type = type } } });
        }

        /// <summary>Puts one batch of notifications at the pull point.</summary>
        public void Raise(params NotificationMessageHolderType[] notifications)
        {
            _pullPoint.Add(notifications);
        }

        public Capabilities GetCapabilities(CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return new Capabilities { Events = new EventCapabilities { WSPullPointSupport = true } };
        }

        public VideoSourceConfiguration[] GetVideoSourceConfigurations(CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return VideoSources.Select(x => new VideoSourceConfiguration { SourceToken = x }).ToArray();
        }

        public VideoAnalyticsConfiguration[] GetVideoAnalyticsConfigurations(CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return _analyticsConfigurations.ToArray();
        }

        public ConfigDescription[] GetSupportedRules(string configurationToken, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return _supportedRules.ToArray();
        }

        public IDictionary<string, MessageDescription> GetEventProperties(CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return new Dictionary<string, MessageDescription>(EventProperties);
        }

        public NotificationMessageHolderType[] PullMessages(TimeSpan timeout, CancellationToken cancellationToken)
        {
            return _pullPoint.TryTake(out var batch, (int)timeout.TotalMilliseconds, cancellationToken) ? batch : new NotificationMessageHolderType[0];
        }

        private static XmlElement ItemList(XmlDocument document, string name, (string Name, string Value)[] items)
        {
            var list = document.CreateElement("tt", name, SchemaNamespace);
            foreach (var item in items)
            {
                var simpleItem = document.CreateElement("tt", "SimpleItem", SchemaNamespace);
                simpleItem.SetAttribute("Name", item.Name);
                simpleItem.SetAttribute("Value", item.Value);
                list.AppendChild(simpleItem);
            }

            return list;
        }
    }
}
