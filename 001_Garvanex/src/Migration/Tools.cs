using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Migration
{
    using Garvanex.Migration.Migrations;
    using Garvanex.Migration.Properties;
    using Garvanex.Migration.SourceDataProviders.Db;

    public static class Tools
    {
        /// <summary>
        /// Imports every object of the migrated types that a configuration file holds into the
        /// context, once the user confirms the changes. A file that is not a configuration file
        /// is refused with a warning.
        /// </summary>
        public static void ImportConfigurationFromXml(string filename, MigrationContext context)
        {
            var request = new ObjectRequest();
            foreach (Migration.MigrationDefinition definition in Migration.MigrationDefinitions)
            {
                request.Add((int)definition.CsObjectType, 0);
            }

            ObjectResult result;
            try
            {
                result = AdminSession.GetObjectsFromFile(filename, request);
            }
            catch (CSException)
            {
                DialogUtils.ShowWarning(Resources.Tools_ImportConfigurationFromXml_Incorrect_file);
                return;
            }

            EntitySet entitySet = ServerDataExtensions.CreateEntitySet(DatabaseType.Configuration, false);
            foreach (Migration.MigrationDefinition definition in Migration.MigrationDefinitions)
            {
                entitySet[CSObject.GetClass(definition.CsObjectType)].Update(definition.CsObjectType, result);
            }

            context.Fill(new StandaloneConfigurationDataProvider(context) { EntitySet = entitySet });
            context.Inititalize();
            context.SelectAll();

            string message = string.Format(Resources.MigrationViewModel_ApplyChanges_Message_Format, string.Join(Environment.NewLine, context.GetMessages()));
            if (DialogUtils.ShowMessageBox2(Resources.MigrationViewModel_ApplyChanges_Proceed_Caption, Resources.MigrationViewModel_ApplyChanges_Proceed_Question,
                    message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // UpdateObjectsAsync runs the update on the thread pool, so waiting for it here can't
                // keep it from ending.
                context.MigrateWithBinaryDataAsync().GetAwaiter().GetResult();
            }
            catch (Exception exception)
            {
                DialogUtils.ShowExceptionDialog(exception, Resources.Tools_ImportConfigurationFromXml_Failed);
            }
        }
    }
}
