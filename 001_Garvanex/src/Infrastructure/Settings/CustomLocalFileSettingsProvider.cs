using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Garvanex.Infrastructure.Settings
{
    /// <summary>
    /// Keeps settings in one XML file (Filename): each settings class's values under its group
    /// name, each value as the text the settings class serialized it to. Saving rewrites only the
    /// given group's values, so several settings classes can share the file.
    /// </summary>
    public class CustomLocalFileSettingsProvider : SettingsProvider
    {
        private const string GroupNameKey = "GroupName";

        /// <summary>
        /// The full path of the settings file.
        /// </summary>
        public string Filename { get; set; }

        public override string ApplicationName { get; set; }

        /// <summary>
        /// A settings class initializes its provider without a name; the provider then takes its
        /// type's name.
        /// </summary>
        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(string.IsNullOrEmpty(name) ? GetType().Name : name, config);
        }

        /// <summary>
        /// The stored values of the group; a property with no stored value keeps its default.
        /// </summary>
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            var group = GetGroup(Load(), context, false);
            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                var value = new SettingsPropertyValue(property);
                var stored = group?.Elements("setting").FirstOrDefault(x => (string)x.Attribute("name") == property.Name);
                if (stored != null)
                {
                    value.SerializedValue = property.SerializeAs == SettingsSerializeAs.Binary
                        ? (object)Convert.FromBase64String(stored.Value)
                        : stored.Value;
                    value.IsDirty = false;
                }
                values.Add(value);
            }
            return values;
        }

        /// <summary>
        /// Writes the group's values to the file, creating the file and its folder when missing.
        /// </summary>
        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            var document = Load();
            var group = GetGroup(document, context, true);
            foreach (SettingsPropertyValue value in collection)
            {
                group.Elements("setting").Where(x => (string)x.Attribute("name") == value.Name).Remove();
                var serialized = value.SerializedValue;
                if (serialized == null)
                {
                    continue;
                }
                group.Add(new XElement("setting",
                                       new XAttribute("name", value.Name),
                                       serialized is byte[] bytes ? Convert.ToBase64String(bytes) : serialized.ToString()));
                value.IsDirty = false;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Filename)));
            document.Save(Filename);
        }

        private XDocument Load()
        {
            return File.Exists(Filename) ? XDocument.Load(Filename) : new XDocument(new XElement("settings"));
        }

        private static XElement GetGroup(XDocument document, SettingsContext context, bool create)
        {
            var name = (string)context[GroupNameKey] ?? string.Empty;
            var group = document.Root.Elements("group").FirstOrDefault(x => (string)x.Attribute("name") == name);
            if (group == null && create)
            {
                group = new XElement("group", new XAttribute("name", name));
                document.Root.Add(group);
            }
            return group;
        }
    }
}
