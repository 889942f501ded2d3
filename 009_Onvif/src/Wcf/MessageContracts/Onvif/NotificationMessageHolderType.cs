using System.Xml;

namespace Wcf.MessageContracts.Onvif
{
    /// <summary>
    /// One notification of a pulled batch (WS-Notification): its topic and its message element.
    /// </summary>
    public class NotificationMessageHolderType
    {
        public TopicExpressionType Topic { get; set; }

        /// <summary>The tt:Message element; read it with XmlUtils.Deserialize as <see cref="Message"/>.</summary>
        public XmlElement Message { get; set; }
    }

    /// <summary>
    /// A topic expression: its text, such as "tns1:VideoSource/MotionAlarm", is the content.
    /// </summary>
    public class TopicExpressionType
    {
        public XmlNode[] Any { get; set; }
    }
}
