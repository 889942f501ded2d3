using System;
using System.Collections.Generic;
using System.Reflection;
using CentralServer;

namespace Garvanex.Migration.Migrations
{
    /// <summary>
    /// The import of one object read from the source: the object, the id of its copy here, and
    /// whether the user selected it.
    /// </summary>
    public class Migration
    {
        public Migration(MigrationDefinition definition, ICSObject source)
        {
            Definition = definition;
            Source = source;
        }

        /// <summary>
        /// The object types an import reads, in the order their objects are imported. Servers are
        /// read only to be mapped to a server here: they are neither imported nor shown.
        /// </summary>
        public static IReadOnlyList<MigrationDefinition> MigrationDefinitions { get; } = new[]
        {
            new MigrationDefinition(CSObjectTypes.Server, false),
            new MigrationDefinition(CSObjectTypes.Device, true, nameof(Device.ParentId)),
            new MigrationDefinition(CSObjectTypes.DeviceChannel, true, nameof(DeviceChannel.ParentId)),
        };

        public MigrationDefinition Definition { get; }

        public ICSObject Source { get; }

        /// <summary>
        /// The temporary id of the object's copy, once the context is initialized.
        /// </summary>
        public int TargetId { get; internal set; }

        /// <summary>
        /// Whether the object is imported and listed; a hidden migration only maps its object.
        /// </summary>
        public bool IsVisible => Definition.IsVisible;

        public bool IsSelected { get; set; }

        /// <summary>
        /// Gives each reference of the object (an object of the migration's type) the id the map
        /// gives for it.
        /// </summary>
        internal void MapReferences(ICSObject csObject, Func<int, int> map)
        {
            foreach (string name in Definition.References)
            {
                PropertyInfo property = csObject.GetType().GetProperty(name);
                property.SetValue(csObject, map((int)property.GetValue(csObject)));
            }
        }

        /// <summary>
        /// An object type an import reads, and its properties that hold ids of other objects.
        /// </summary>
        public class MigrationDefinition
        {
            public MigrationDefinition(CSObjectTypes csObjectType, bool isVisible, params string[] references)
            {
                CsObjectType = csObjectType;
                IsVisible = isVisible;
                References = references;
            }

            public CSObjectTypes CsObjectType { get; }

            public bool IsVisible { get; }

            public IReadOnlyList<string> References { get; }
        }
    }
}
