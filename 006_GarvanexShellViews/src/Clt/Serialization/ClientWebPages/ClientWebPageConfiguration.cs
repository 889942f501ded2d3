using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Clt.Serialization.ClientWebPages
{
    /// <summary>
    /// The settings of a web page the clients show, kept serialized in the web page's
    /// ClientUnit.Configuration.
    /// </summary>
    public class ClientWebPageConfiguration
    {
        public string Address { get; set; }

        public bool IgnoreCertificates { get; set; }

        /// <summary>
        /// Whether the page may not leave its address's domain.
        /// </summary>
        public bool LockDomain { get; set; }

        public bool AllowDownloads { get; set; }

        public bool AllowAlertPopups { get; set; }

        public bool AllowUrlPopups { get; set; }

        public bool ShowInSeparateTab { get; set; }

        public bool HideInMonitor { get; set; }

        /// <summary>
        /// The settings as XML text.
        /// </summary>
        public static string Serialize(ClientWebPageConfiguration configuration)
        {
            using (var writer = new StringWriter())
            {
                using (var xml = XmlWriter.Create(writer, new XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    new XmlSerializer(typeof(ClientWebPageConfiguration)).Serialize(xml, configuration);
                }

                return writer.ToString();
            }
        }

        /// <summary>
        /// The settings read back from the text Serialize wrote; throws on other text.
        /// </summary>
        public static ClientWebPageConfiguration Deserialize(string serialized)
        {
            using (var reader = new StringReader(serialized))
            {
                return (ClientWebPageConfiguration)new XmlSerializer(typeof(ClientWebPageConfiguration)).Deserialize(reader);
            }
        }
    }
}
