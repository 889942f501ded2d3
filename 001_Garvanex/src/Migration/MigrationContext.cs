using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;

namespace Garvanex.Migration
{
    using Garvanex.Migration.Migrations;
    using Garvanex.Migration.Properties;
    using Garvanex.Migration.SourceDataProviders.Db;

    /// <summary>
    /// One import of another installation's configuration objects into this one: a migration of
    /// each object read, the copies that get ids here, and the saving of the selected ones. The
    /// copies go into the context's own copy of the configuration, so the live one is changed
    /// only by the save.
    /// </summary>
    public class MigrationContext
    {
        private readonly EntitySet _configuration;

        public MigrationContext(EntitySet configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// The folder the imported resources are put in.
        /// </summary>
        public int TargetFolderId { get; set; }

        /// <summary>
        /// The source's servers (by id) that stand for a server here (the value: its id); the
        /// source's servers themselves are not imported.
        /// </summary>
        public Dictionary<int, int> TargetServerMap { get; } = new Dictionary<int, int>();

        public GarvanexSession Session { get; set; }

        /// <summary>
        /// Hands out the temporary ids of the copies.
        /// </summary>
        public IdGenerator IdGenerator { get; set; }

        /// <summary>
        /// Stores objects on the server in one update.
        /// </summary>
        public Func<IEnumerable<ICSObject>, Task<UpdateResult>> UpdateObjectsAsync { get; set; }

        public MigrationData MigrationData { get; } = new MigrationData();

        /// <summary>
        /// Raised for each imported resource's copy once it has its ids and folder here; a handler
        /// may change the copy.
        /// </summary>
        public event EventHandler<ResourceEventArgs> InitializingResource;

        /// <summary>
        /// Adds a migration for each of the provider's objects of a migrated type.
        /// </summary>
        public void Fill(StandaloneConfigurationDataProvider provider)
        {
            foreach (Migration.MigrationDefinition definition in Migration.MigrationDefinitions)
            {
                foreach (ICSObject source in provider.EntitySet[CSObject.GetClass(definition.CsObjectType)].Items.Where(x => x.ObjectType == definition.CsObjectType))
                {
                    MigrationData.Add(new Migration(definition, source));
                }
            }
        }

        /// <summary>
        /// Copies each imported object into the configuration with a new temporary id, in the
        /// target folder. A reference to another imported object gets that object's new id, one to
        /// a mapped server the target server's id; any other reference means nothing here and is
        /// cleared (0).
        /// </summary>
        public void Inititalize()
        {
            List<Migration> imported = MigrationData.GetMigrations().Where(x => x.IsVisible).ToList();
            var ids = new Dictionary<int, int>(TargetServerMap);
            foreach (Migration migration in imported)
            {
                migration.TargetId = IdGenerator.GetNextId();
                ids[migration.Source.Id] = migration.TargetId;
            }

            foreach (Migration migration in imported)
            {
                var copy = (ICSObject)migration.Source.Clone();
                copy.Id = migration.TargetId;
                migration.MapReferences(copy, x => ids.TryGetValue(x, out int id) ? id : 0);
                if (copy is IResource resource)
                {
                    resource.FolderId = TargetFolderId;
                    InitializingResource?.Invoke(this, new ResourceEventArgs(resource));
                }

                _configuration.SetItem(copy);
            }
        }

        public void SelectAll()
        {
            foreach (Migration migration in MigrationData.GetMigrations())
            {
                migration.IsSelected = true;
            }
        }

        /// <summary>
        /// A line for each selected object the import adds.
        /// </summary>
        public IEnumerable<string> GetMessages()
        {
            return MigrationData.GetMigrations().Where(x => x.IsVisible && x.IsSelected)
                .Select(x => string.Format(Resources.MigrationContext_GetMessages_Add_Format, x.Definition.CsObjectType.GetDisplayName(), (x.Source as IResource)?.Title));
        }

        /// <summary>
        /// Saves the copies of the selected objects in one update; their references to imported
        /// objects that were not selected are cleared (0).
        /// </summary>
        public Task MigrateWithBinaryDataAsync()
        {
            List<Migration> imported = MigrationData.GetMigrations().Where(x => x.IsVisible).ToList();
            var unselected = new HashSet<int>(imported.Where(x => !x.IsSelected).Select(x => x.TargetId));
            var objects = new List<ICSObject>();
            foreach (Migration migration in imported.Where(x => x.IsSelected))
            {
                var copy = (ICSObject)_configuration.GetItemOrDefault<ICSObject>(migration.TargetId).Clone();
                migration.MapReferences(copy, x => unselected.Contains(x) ? 0 : x);
                objects.Add(copy);
            }

            return UpdateObjectsAsync(objects);
        }
    }

    /// <summary>
    /// The migrations of an import, in the order the objects were read.
    /// </summary>
    public class MigrationData
    {
        private readonly List<Migration> _migrations = new List<Migration>();

        public IEnumerable<Migration> GetMigrations()
        {
            return _migrations;
        }

        internal void Add(Migration migration)
        {
            _migrations.Add(migration);
        }
    }

    /// <summary>
    /// An imported resource's copy.
    /// </summary>
    public class ResourceEventArgs : EventArgs
    {
        public ResourceEventArgs(IResource resource)
        {
            Resource = resource;
        }

        public IResource Resource { get; }
    }
}
