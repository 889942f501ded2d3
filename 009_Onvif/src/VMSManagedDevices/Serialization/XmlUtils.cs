using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace VMSManagedDevices.Serialization
{
    public static class XmlUtils
    {
        /// <summary>
        /// XmlSerializer builds an assembly for each instance made with a default namespace and
        /// never unloads it, so one instance is kept per type and namespace.
        /// </summary>
        private static readonly ConcurrentDictionary<Tuple<Type, string>, XmlSerializer> _serializers = new ConcurrentDictionary<Tuple<Type, string>, XmlSerializer>();

        /// <summary>
        /// Removes the namespace prefix of every segment of a topic path:
        /// "tns1:RuleEngine/tnsvendor:Line/Crossed" gives "RuleEngine/Line/Crossed".
        /// </summary>
        public static string RemoveNsPrefix(string topic)
        {
            return string.Join("/", topic.Split('/').Select(x => x.Substring(x.IndexOf(':') + 1)));
        }

        /// <summary>
        /// Indents the XML for the log; text that is not XML comes back as it is.
        /// </summary>
        public static string FormatXml(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return xml;

            try
            {
                var document = new XmlDocument();
                document.LoadXml(xml);
                using (var writer = new StringWriter())
                {
                    using (var xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
                    {
                        document.Save(xmlWriter);
                    }

                    return writer.ToString();
                }
            }
            catch (XmlException)
            {
                return xml;
            }
        }

        /// <summary>
        /// Reads an xs:boolean the way cameras write it: "true"/"false" in any case, or "1"/"0".
        /// Anything else, or null, gives null.
        /// </summary>
        public static bool? ParseAsBool(string value)
        {
            switch (value?.Trim().ToLowerInvariant())
            {
                case "true":
                case "1": return true;
                case "false":
                case "0": return false;
                default: return null;
            }
        }

        /// <summary>
        /// Reads the element as T, with the namespace that T's unqualified elements belong to.
        /// </summary>
        public static T Deserialize<T>(XmlElement element, string defaultNamespace)
        {
            var serializer = _serializers.GetOrAdd(Tuple.Create(typeof(T), defaultNamespace), x => new XmlSerializer(x.Item1, x.Item2));
            using (var reader = new XmlNodeReader(element))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
