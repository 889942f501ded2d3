/*
 * Stores typed settings objects as XML text in the Parameters property of objects that implement
 * IParameterized, and reads them back. Encode serializes with an XmlSerializer built for the
 * static type T, and Decode deserializes with the same T, so a blob must be read with the type it
 * was written with. The DecodeAs methods each fix T for one kind of event, action or access
 * control configuration. Both directions go through GetParameterized, which rejects objects that
 * keep no blob. Security definitions use the same XML form but are passed as plain strings.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CentralServer
{
    /// <summary>
    /// An object that keeps type-specific settings in a text blob (events, actions, …).
    /// </summary>
    public interface IParameterized
    {
        /// <summary>
        /// Holds the XML of one settings object, or null or empty text when nothing is stored.
        /// </summary>
        string Parameters { get; set; }
    }

    /// <summary>
    /// Writes a data object into an object's <see cref="IParameterized.Parameters"/> blob and
    /// reads it back. The blob is the data object as XML.
    /// </summary>
    public static class ParameterHelper
    {
        /// <summary>
        /// Stores the data in the target's blob, replacing what it held.
        /// </summary>
        public static void Encode<T>(this T data, ICSObject target) where T : class
        {
            // Overwrites the whole blob. The serializer is built for T as the caller sees it, not
            // for the object's runtime type.
            GetParameterized(target).Parameters = Serialize(data);
        }

        /// <summary>
        /// Each DecodeAs method only fixes T. The event or action must hold XML written for that
        /// type.
        /// </summary>
        public static ScheduledEventData DecodeAsScheduledEventData(this Event ev)
        {
            return Decode<ScheduledEventData>(ev);
        }

        /// <summary>
        /// The data stored in the object's blob; a new, empty data object when the blob is empty.
        /// </summary>
        public static T Decode<T>(ICSObject source) where T : class, new()
        {
            // Throws ArgumentException before reading anything when the source keeps no blob.
            string parameters = GetParameterized(source).Parameters;
            if (string.IsNullOrEmpty(parameters))
            {
                // Null or empty text gives a new default T rather than null, so callers get an
                // object whose members hold their defaults.
                return new T();
            }

            using (var reader = new StringReader(parameters))
            {
                // Malformed XML, or XML written for another root type, makes the serializer throw
                // InvalidOperationException.
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        private static string Serialize<T>(T data)
        {
            using (var writer = new StringWriter())
            {
                // The XML declaration is left out, so the blob begins with the root element.
                using (var xml = XmlWriter.Create(writer, new XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    new XmlSerializer(typeof(T)).Serialize(xml, data);
                }

                // Read only after the XmlWriter is disposed, because disposing it flushes its
                // buffered output into the StringWriter.
                return writer.ToString();
            }
        }

        private static IParameterized GetParameterized(ICSObject csObject)
        {
            // An object that does not implement IParameterized is refused with an
            // ArgumentException that names its ObjectType.
            var parameterized = csObject as IParameterized;
            if (parameterized == null)
            {
                throw new ArgumentException(csObject.ObjectType + " objects hold no parameters.", nameof(csObject));
            }

            return parameterized;
        }

        public static AuditLogAction DecodeAsAuditLogAction(this Action action)
        {
            return Decode<AuditLogAction>(action);
        }

        public static MailData DecodeAsMailData(this Action action)
        {
            return Decode<MailData>(action);
        }

        public static RunProgramData DecodeAsRunProgramData(this Action action)
        {
            return Decode<RunProgramData>(action);
        }

        public static HttpRequestData DecodeAsHttpRequestData(this Action action)
        {
            return Decode<HttpRequestData>(action);
        }

        public static SmsData DecodeAsSmsData(this Action action)
        {
            return Decode<SmsData>(action);
        }

        public static SnmpTrapData DecodeAsSnmpTrapData(this Action action)
        {
            return Decode<SnmpTrapData>(action);
        }

        public static StartAudioOutput DecodeAsStartAudioOutputData(this Action action)
        {
            return Decode<StartAudioOutput>(action);
        }

        public static MqttClientAction DecodeAsMqttClientAction(this Action action)
        {
            return Decode<MqttClientAction>(action);
        }

        public static ModbusClientAction DecodeAsModbusClientAction(this Action action)
        {
            return Decode<ModbusClientAction>(action);
        }

        public static AccessControlLegacyConfig DecodeAsAccessControlLegacyConfig(this AccessControlConfig config)
        {
            return Decode<AccessControlLegacyConfig>(config);
        }

        public static AccessControlNedapConfig DecodeAsAccessControlNedapConfig(this AccessControlConfig config)
        {
            return Decode<AccessControlNedapConfig>(config);
        }

        public static AccessControlInnerRangeConfig DecodeAsAccessControlInnerRangeConfig(this AccessControlConfig config)
        {
            return Decode<AccessControlInnerRangeConfig>(config);
        }

        public static AccessControlEntraPassConfig DecodeAsAccessControlEntraPassConfig(this AccessControlConfig config)
        {
            return Decode<AccessControlEntraPassConfig>(config);
        }

        public static AccessControlSatelConfig DecodeAsAccessControlSatelConfig(this AccessControlConfig config)
        {
            return Decode<AccessControlSatelConfig>(config);
        }

        public static AccessControlRiscoLightSysConfig DecodeAsAccessControlRiscoLightSysConfig(this AccessControlConfig config)
        {
            return Decode<AccessControlRiscoLightSysConfig>(config);
        }

        public static AccessControlGenericAdapterConfig DecodeAsAccessControlGenericAdapterConfig(this AccessControlConfig config)
        {
            return Decode<AccessControlGenericAdapterConfig>(config);
        }

        public static Data.AccessControlSystemActionData DecodeAsAccessControlSystemActionData(this Action action)
        {
            return Decode<Data.AccessControlSystemActionData>(action);
        }

        /// <summary>
        /// The definitions an access control configuration keeps as text; empty ones for no text.
        /// </summary>
        public static Data.SecurityDefinitions DecodeAsSecurityDefinitions(string definitions)
        {
            // Same rule as Decode: no text gives empty definitions, not null.
            if (string.IsNullOrEmpty(definitions))
            {
                return new Data.SecurityDefinitions();
            }

            using (var reader = new StringReader(definitions))
            {
                return (Data.SecurityDefinitions)new XmlSerializer(typeof(Data.SecurityDefinitions)).Deserialize(reader);
            }
        }

        /// <summary>
        /// The text an access control configuration keeps its definitions in.
        /// </summary>
        public static string EncodeSecurityDefinitions(Data.SecurityDefinitions definitions)
        {
            // Uses the same writer as Encode, so the text has no XML declaration and
            // DecodeAsSecurityDefinitions reads it back.
            return Serialize(definitions);
        }

        public static Data.AccessControlEventData DecodeAsAccessControlEventData(this Event ev)
        {
            return Decode<Data.AccessControlEventData>(ev);
        }

        public static PTZPresetData DecodeAsPTZPresetData(this Action action)
        {
            return Decode<PTZPresetData>(action);
        }

        /// <summary>
        /// The tour the action starts; null when none is stored.
        /// </summary>
        public static PtzTour DecodeAsPtzTourData(this Action action)
        {
            // Unlike the other decoders, an empty blob gives null here rather than a new object.
            return string.IsNullOrEmpty(action.Parameters) ? null : Decode<PtzTour>(action);
        }

        public static DigitalOutputData DecodeAsDigitalOutputData(this Action action)
        {
            return Decode<DigitalOutputData>(action);
        }

        public static CreateBookmarkData DecodeAsCreateBookmarkData(this Action action)
        {
            return Decode<CreateBookmarkData>(action);
        }

        public static DigitalInputData DecodeAsDigitalInputData(this Event ev)
        {
            return Decode<DigitalInputData>(ev);
        }

        public static VideoWallEventData DecodeAsVideoWallEventData(this Event ev)
        {
            return Decode<VideoWallEventData>(ev);
        }
    }
}
