using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Garvanex.Infrastructure.Serialization
{
    /// <summary>
    /// The XML form of the settings objects the server keeps as text (a map's or a map item's UI
    /// data).
    /// </summary>
    public static class XmlExtensions
    {
        public static string SerializeXml<T>(this T value)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Reads the object from its XML; false, with the default value, when the text is not XML
        /// of that type.
        /// </summary>
        public static bool TryDeserializeXml<T>(this string xml, out T value)
        {
            value = default(T);
            if (string.IsNullOrWhiteSpace(xml))
            {
                return false;
            }

            try
            {
                using (var reader = new StringReader(xml))
                {
                    value = (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                    return true;
                }
            }
            catch (System.InvalidOperationException)
            {
                // XmlSerializer reports text that is not XML of the type this way.
                return false;
            }
            catch (XmlException)
            {
                return false;
            }
        }
    }
}
