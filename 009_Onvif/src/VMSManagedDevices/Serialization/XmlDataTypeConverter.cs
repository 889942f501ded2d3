using System;
using System.Collections.Generic;
using System.Xml;

namespace VMSManagedDevices.Serialization
{
    /// <summary>
    /// Parses the values of notification data items by the XML schema type their description
    /// declares. Only types whose values read as a trigger (true when non-zero) are known.
    /// </summary>
    public sealed class XmlDataTypeConverter
    {
        private static readonly Dictionary<string, XmlDataType> _types = new Dictionary<string, XmlDataType>
        {
            { "boolean", XmlDataType.Boolean },
            { "byte", XmlDataType.Integer },
            { "short", XmlDataType.Integer },
            { "int", XmlDataType.Integer },
            { "long", XmlDataType.Integer },
            { "integer", XmlDataType.Integer },
            { "nonNegativeInteger", XmlDataType.Integer },
            { "positiveInteger", XmlDataType.Integer },
            { "unsignedByte", XmlDataType.Integer },
            { "unsignedShort", XmlDataType.Integer },
            { "unsignedInt", XmlDataType.Integer },
            { "float", XmlDataType.Decimal },
            { "double", XmlDataType.Decimal },
            { "decimal", XmlDataType.Decimal }
        };

        public enum XmlDataType
        {
            Unknown,
            Boolean,
            Integer,
            Decimal
        }

        public static XmlDataTypeConverter Default { get; } = new XmlDataTypeConverter();

        /// <summary>
        /// The type of a schema type's local name ("int" for xs:int); Unknown for others or null.
        /// </summary>
        public XmlDataType GetXmlDataType(string xmlDataType)
        {
            return xmlDataType != null && _types.TryGetValue(xmlDataType, out var type) ? type : XmlDataType.Unknown;
        }

        /// <summary>
        /// The value as bool, long or double; throws FormatException when it is not of that type.
        /// </summary>
        public object Parse(string value, XmlDataType type)
        {
            switch (type)
            {
                case XmlDataType.Boolean: return XmlUtils.ParseAsBool(value) ?? throw new FormatException($"'{value}' is not a boolean.");
                case XmlDataType.Integer: return XmlConvert.ToInt64(value);
                case XmlDataType.Decimal: return XmlConvert.ToDouble(value);
                default: throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
