using System.Xml.Serialization;

namespace Wcf.MessageContracts.Onvif
{
    /// <summary>
    /// The content of a notification (tt:Message): the items naming its source and its data.
    /// </summary>
    public class Message
    {
        public ItemList Source { get; set; }

        public ItemList Data { get; set; }
    }

    public class ItemList
    {
        [XmlElement("SimpleItem")]
        public ItemListSimpleItem[] SimpleItem { get; set; }
    }

    public class ItemListSimpleItem
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }
}
