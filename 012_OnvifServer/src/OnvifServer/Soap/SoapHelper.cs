using System;
using System.IO;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace OnvifServer
{
    /// <summary>
    /// Reads request envelopes (the body as a contract, the WS-Security header) and writes
    /// response envelopes of the device's SOAP version.
    /// </summary>
    internal static class SoapHelper
    {
        public const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        public const string WsuNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

        public static string GetRequestXml(Stream inputStream)
        {
            using (var reader = new StreamReader(inputStream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Parses the envelope: the body's first element as T (default when the body is empty;
        /// for string, the element's XML) and the header's WS-Security, or null without one.
        /// An envelope of another SOAP version is refused. An empty body (a client that probes for
        /// the digest challenge before sending its envelope) reads as no request and no security.
        /// </summary>
        public static (T request, Security security) DeserializeXml<T>(string requestXml, MessageVersion messageVersion)
        {
            if (string.IsNullOrWhiteSpace(requestXml))
            {
                return (default, null);
            }

            var document = new XmlDocument();
            document.LoadXml(requestXml);
            var envelope = document.DocumentElement;
            var envelopeNamespace = GetEnvelopeNamespace(messageVersion);
            if (envelope == null || envelope.LocalName != "Envelope" || envelope.NamespaceURI != envelopeNamespace)
            {
                throw new ArgumentException("Not a SOAP envelope of " + messageVersion.Envelope);
            }

            Security security = null;
            var header = FirstChild(envelope, "Header", envelopeNamespace);
            var securityElement = header == null ? null : FirstChild(header, "Security", WsseNamespace);
            if (securityElement != null)
            {
                security = XmlUtils.Deserialize<Security>(securityElement, WsseNamespace);
            }

            var body = FirstChild(envelope, "Body", envelopeNamespace);
            var content = body == null ? null : FirstChild(body, null, null);

            if (content == null)
            {
                return (default, security);
            }
            if (typeof(T) == typeof(string))
            {
                return ((T)(object)content.OuterXml, security);
            }
            return (XmlUtils.Deserialize<T>(content, content.NamespaceURI), security);
        }

        /// <summary>
        /// The response as the body of an envelope of the device's SOAP version.
        /// </summary>
        public static string PrepareResponse<TResponse>(TResponse response, MessageVersion messageVersion)
        {
            var message = Message.CreateMessage(messageVersion, null, new XmlSerializerBodyWriter(response));
            return WriteMessage(message);
        }

        /// <summary>
        /// The message's envelope as text, without an XML declaration.
        /// </summary>
        public static string WriteMessage(Message message)
        {
            var builder = new StringBuilder();
            using (var writer = XmlWriter.Create(builder, new XmlWriterSettings { OmitXmlDeclaration = true }))
            using (var dictionaryWriter = XmlDictionaryWriter.CreateDictionaryWriter(writer))
            {
                message.WriteMessage(dictionaryWriter);
            }
            return builder.ToString();
        }

        private static string GetEnvelopeNamespace(MessageVersion messageVersion)
        {
            return messageVersion.Envelope == System.ServiceModel.EnvelopeVersion.Soap11
                ? "http://schemas.xmlsoap.org/soap/envelope/"
                : "http://www.w3.org/2003/05/soap-envelope";
        }

        private static XmlElement FirstChild(XmlElement parent, string localName, string namespaceUri)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                // A null name takes the first element.
                if (node is XmlElement element && (localName == null || element.LocalName == localName && element.NamespaceURI == namespaceUri))
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// Writes the body with XmlSerializer, under the element names the contract gives.
        /// </summary>
        private class XmlSerializerBodyWriter : BodyWriter
        {
            private readonly object _body;

            public XmlSerializerBodyWriter(object body) : base(true)
            {
                _body = body;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                var namespaces = new XmlSerializerNamespaces();
                namespaces.Add("tt", OnvifNamespaces.Schema);
                namespaces.Add("tds", OnvifNamespaces.Device);
                namespaces.Add("trt", OnvifNamespaces.Media);
                namespaces.Add("tr2", OnvifNamespaces.Media2);
                new XmlSerializer(_body.GetType()).Serialize(writer, _body, namespaces);
            }
        }
    }

    internal static class OnvifNamespaces
    {
        public const string Schema = "http://www.onvif.org/ver10/schema";
        public const string Device = "http://www.onvif.org/ver10/device/wsdl";
        public const string Media = "http://www.onvif.org/ver10/media/wsdl";
        public const string Media2 = "http://www.onvif.org/ver20/media/wsdl";
        public const string Error = "http://www.onvif.org/ver10/error";
    }

    /// <summary>
    /// The WS-Security header's UsernameToken.
    /// </summary>
    [XmlRoot("Security", Namespace = SoapHelper.WsseNamespace)]
    public class Security
    {
        [XmlElement("UsernameToken")]
        public UsernameToken UsernameToken { get; set; }
    }

    public class UsernameToken
    {
        [XmlElement("Username")]
        public string Username { get; set; }

        [XmlElement("Password")]
        public Password Password { get; set; }

        /// <summary>Base64, as the token carries it.</summary>
        [XmlElement("Nonce")]
        public string Nonce { get; set; }

        [XmlElement("Created", Namespace = SoapHelper.WsuNamespace)]
        public string Created { get; set; }
    }

    public class Password
    {
        /// <summary>"...#PasswordDigest" or "...#PasswordText" (the default).</summary>
        [XmlAttribute("Type")]
        public string Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
