// The XML helpers (FormatXml for the request log, Deserialize for the envelope's parts) are the device library's.
global using XmlUtils = VMSManagedDevices.Serialization.XmlUtils;
