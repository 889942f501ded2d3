/*
 * Imports configuration objects into the current session from either a database file or an XML
 * file chosen in a file dialog. The database path reads the objects from the file and upgrades the
 * file once if its version is rejected. It then loads the objects into an entity set, maps the
 * file's single server onto a local server, and shows a grid of migrations. The grid's OK action
 * asks for confirmation and runs the migration behind a progress dialog. The XML path hands the
 * file to Tools.ImportConfigurationFromXml while a handler attaches each imported device to the
 * session's server.
 */
namespace Garvanex.Shell.Helpers;

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Migration;
using Garvanex.Migration.Migrations;
using Garvanex.Migration.SourceDataProviders.Db;
using Garvanex.Migration.Views;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Views.Common;

public static class ImportHelpers
{
    /// <summary>
    /// Returns false only when the dialog is cancelled; once a file is picked it returns true, even
    /// if the import below stops with a warning.
    /// </summary>
    public static bool ImportFromSqlite()
    {
        OpenFileDialog dialog = new OpenFileDialog
        {
            Title = Resources.ConsoleApplication_StartImportConfiguration_Open_db_file,
            InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
            Filter = Resources.ConsoleApplication_StartImportConfiguration_Db_FileFilter,
            FilterIndex = 1,
        };

        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return (false);
        }

        ImportFromSqlite(dialog.FileName);
        return true;
    }

    private static void ImportFromSqlite(string filename)
    {
        // The context is seeded from DeepCopyCache of the configuration database, and imported
        // objects are placed in the system folder.
        MigrationContext context = new MigrationContext(Globals.CurrentSession.DataReader.DeepCopyCache(DatabaseType.Configuration));

        context.TargetFolderId = SystemId.SystemFolderId;

        StandaloneConfigurationDataProvider standaloneConfigurationDbDataProvider = new StandaloneConfigurationDataProvider(context);

        // Requests every configuration-database object type that has a migration definition. The
        // same IsConfigDb filter is used when the result is read into the entity set below, so
        // each requested type is loaded and no other.
        ObjectRequest objectRequest = new ObjectRequest();
        foreach (Migration.MigrationDefinition migrationDefinition in Migration.MigrationDefinitions)
        {
            CsObjectInfo objectInfo = migrationDefinition.CsObjectType.GetCsObjectInfo();
            if (objectInfo.IsConfigDb)
            {
                objectRequest.Add((int) objectInfo.CsObjectType, 0);
            }
        }

        ObjectResult objectResult;
        try
        {
            objectResult = AdminSession.GetObjectsFromFile(filename, objectRequest);
        }
        catch (CSException cSException)
        {
            // A version mismatch is the only error that is retried: the file is upgraded with
            // UpgradeConfigurationDB and read once more, and if either step throws, the user gets
            // the same warning as for any other CSException. Exceptions other than CSException
            // from the first read are not caught here.
            if (cSException.ErrorCode == Error.ConfErrVersionIncompatible)
            {
                try
                {
                    InformationHelper.UpgradeConfigurationDB(filename, true);
                    objectResult = AdminSession.GetObjectsFromFile(filename, objectRequest);
                }
                catch
                {
                    DialogUtils.ShowWarning(Resources.ImportHelpers_ImportFromSqlite_Incorrect_file_specified);
                    return;
                }
            }
            else
            {
                DialogUtils.ShowWarning(Resources.ImportHelpers_ImportFromSqlite_Incorrect_file_specified);
                return;
            }
        }

        EntitySet entitySet = Garvanex.Data.ServerDataExtensions.CreateEntitySet(DatabaseType.Configuration, false);

        foreach (Migration.MigrationDefinition migrationDefinition in Migration.MigrationDefinitions)
        {
            CsObjectInfo objectInfo = migrationDefinition.CsObjectType.GetCsObjectInfo();

            if (objectInfo.IsConfigDb)
            {
                entitySet[objectInfo.Type].Update(objectInfo.CsObjectType, objectResult);
            }

        }

        // A file may hold at most one server, because the import maps a single file server onto
        // one local server; with two or more, the import stops before anything is migrated.
        var serverMap = entitySet.GetEntityMap<Server>();

        if (serverMap.Count > 1)
        {
            DialogUtils.ShowWarning(Resources.ImportHelpers_ImportFromSqlite_TooManyServersMessage);
            return;
        }

        Server importServer = serverMap.Values.SingleOrDefault();
        Server targetServer = null;

        // The target is chosen without asking when the current configuration has exactly one
        // non-failover server. Otherwise the user is asked only when the file has a server, and
        // cancelling stops the import. A file without a server leaves targetServer null and skips
        // the prompt.
        if (Globals.CurrentSession.DataReader.GetData<Server>(DatabaseType.Configuration).Count(x => !x.Value.IsFailoverNode()) == 1)
        {
            targetServer = Globals.CurrentSession.DataReader.GetCache<Server>(DatabaseType.Configuration).Single(x => !x.Value.IsFailoverNode()).Value;
        }
        else if (importServer != null && !Utils.SelectServerNoNone(ref targetServer))
        {
            DialogUtils.ShowWarning(Resources.ImportHelpers_Import_cannot_continue);
            return;
        }

        if (importServer != null)
        {
            // Maps the file's server id to the chosen local id, for example file server 7 to local
            // server 3; 0 is stored when no target was set.
            context.TargetServerMap[importServer.Id] = targetServer?.Id ?? 0;
        }

        // These are assigned before Fill, Inititalize and SelectAll run, so the provider already
        // holds the entity set when the context is filled.
        standaloneConfigurationDbDataProvider.EntitySet = entitySet;
        context.Session = Globals.CurrentSession;
        context.IdGenerator = Globals.CurrentSession.IdGenerator;
        context.UpdateObjectsAsync = Utils.UpdateObjectsAsync;

        context.Fill(standaloneConfigurationDbDataProvider);
        context.Inititalize();

        // Every migration is selected, but the grid lists only those with IsVisible set.
        context.SelectAll();

        BindingList<MigrationObjectGridItem> migrationObjectList = new BindingList<MigrationObjectGridItem>();
        foreach (Migration migration in context.MigrationData.GetMigrations())
        {
            if (migration.IsVisible)
            {
                migrationObjectList.Add(new MigrationObjectGridItem(migration));
            }
        }

        // Nothing is migrated until the dialog invokes OkDelegate, which calls Migrate with this
        // context.
        MigrationObjectsViewModel viewModel = new MigrationObjectsViewModel(new MigrationObjectsGridViewModel(migrationObjectList, context))
        {
            OkDelegate = () => Migrate(context)
        };

        DialogUtils.ShowDialogView(new MigrationObjectsView { ViewModel = viewModel },
            new DialogOptions(true, FormStartPosition.CenterParent, FormWindowState.Maximized, DialogUtils.AddHotKeys<NonStandardToolbarViewModel>()));
    }

    /// <summary>
    /// Asks the user to confirm, listing the context's messages one per line, then runs the
    /// migration. The result is true only when the migration finishes without throwing, and false
    /// after a No answer or a reported error.
    /// </summary>
    private static async Task<bool> Migrate(MigrationContext context)
    {
        string message = string.Format(Garvanex.Migration.Properties.Resources.MigrationViewModel_ApplyChanges_Message_Format, string.Join(Environment.NewLine, context.GetMessages()));
        if (DialogUtils.ShowMessageBox2(
                Garvanex.Migration.Properties.Resources.MigrationViewModel_ApplyChanges_Proceed_Caption,
                Garvanex.Migration.Properties.Resources.MigrationViewModel_ApplyChanges_Proceed_Question,
                message,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // The task is started first and passed to the progress dialog, so the dialog tracks
            // the running work. Awaiting the task again afterwards brings any failure into the
            // catch blocks below, even if the progress call does not rethrow it.
            Task migrateWithBinaryDataAsync = context.MigrateWithBinaryDataAsync();

            try
            {
                await DialogUtils.DoWithUiProgressAsync(migrateWithBinaryDataAsync, Resources.ImportHelpers_Import, Resources.ImportHelpers_Importing);
                await migrateWithBinaryDataAsync;
                return true;
            }
            catch (GarvanexException exception)
            {
                // Application exceptions show only their message; any other exception gets the
                // full exception dialog.
                DialogUtils.ShowError(exception.Message, Resources.Utils_UpdateObjects_Server_Error, Resources.ErrorCaption);
            }
            catch (Exception exception)
            {
                DialogUtils.ShowExceptionDialog(exception, Resources.Utils_UpdateObjects_Server_Error);
            }
        }

        return false;
    }

    public static bool ImportFromXml()
    {
        OpenFileDialog dialog = new OpenFileDialog
        {
            Title = Resources.ConsoleApplication_StartImportConfiguration_Open_xml_file,
            InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
            Filter = Resources.ConsoleApplication_StartImportConfiguration_XML_FileFilter,
            FilterIndex = 1
        };

        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return false;
        }

        // The context is fully configured before it is handed to ImportConfigurationFromXml.
        MigrationContext Context = new MigrationContext(Globals.CurrentSession.DataReader.DeepCopyCache(DatabaseType.Configuration));
        Context.Session = Globals.CurrentSession;
        Context.IdGenerator = Globals.CurrentSession.IdGenerator;
        Context.UpdateObjectsAsync = Utils.UpdateObjectsAsync;

        Context.TargetFolderId = SystemId.SystemFolderId;

        try
        {
            // The handler is attached only for this import and removed in finally, so it does not
            // stay subscribed if the import throws. Such exceptions propagate to the caller, and
            // true is returned only after a successful import.
            Context.InitializingResource += context_InitializingResource;

            Tools.ImportConfigurationFromXml(dialog.FileName, Context);
        }
        finally
        {
            Context.InitializingResource -= context_InitializingResource;
        }

        return true;
    }

    /// <summary>
    /// Sets the parent of each device resource the context initializes to the server of the
    /// context's session; other resource types are left unchanged. The sender must be a
    /// MigrationContext for the cast to succeed.
    /// </summary>
    private static void context_InitializingResource(object sender, ResourceEventArgs e)
    {
        if (e.Resource.Type != ResourceType.Device)
        {
            return;
        }

        Device device = (Device)e.Resource;
        device.ParentId = ((MigrationContext)sender).Session.Server.Id;
    }
}
