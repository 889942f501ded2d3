using System.Xml;

namespace Wcf.MessageContracts.Onvif
{
    /// <summary>
    /// A video analytics configuration and the rules configured in it.
    /// </summary>
    public class VideoAnalyticsConfiguration
    {
        public string token { get; set; }

        public Config[] Rules { get; set; }
    }

    /// <summary>
    /// A configured rule: its name and its rule type (the name of a <see cref="ConfigDescription"/>).
    /// </summary>
    public class Config
    {
        public string Name { get; set; }

        public XmlQualifiedName Type { get; set; }
    }

    /// <summary>
    /// A rule type the camera supports, with the messages its rules raise.
    /// </summary>
    public class ConfigDescription
    {
        public XmlQualifiedName Name { get; set; }

        public ConfigDescriptionMessages[] Messages { get; set; }
    }

    /// <summary>
    /// A message a rule type raises, under its topic.
    /// </summary>
    public class ConfigDescriptionMessages : MessageDescription
    {
        public string ParentTopic { get; set; }
    }

    /// <summary>
    /// What a notification holds. A property message reports a state (on each change and when
    /// subscribing); the others are plain events.
    /// </summary>
    public class MessageDescription
    {
        public bool IsProperty { get; set; }

        public ItemListDescription Data { get; set; }
    }

    public class ItemListDescription
    {
        public SimpleItemDescription[] SimpleItemDescription { get; set; }
    }

    public class SimpleItemDescription
    {
        public string Name { get; set; }

        /// <summary>The item's XML schema type, such as xs:boolean.</summary>
        public XmlQualifiedName Type { get; set; }
    }
}
