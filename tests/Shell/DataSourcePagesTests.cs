/*
 * Drives the data source, data source profile and time-series database editors end to end. Each
 * test builds the editor view and opens an object through Edit, which shows it in a form so the
 * pages and bindings come alive. A callback then changes the page view models, and Edit closes the
 * editor with saving. The test loads the object back through Session.DataManager to check what was
 * stored, and often reopens it in a fresh editor to check the pages read the values back. Find
 * walks the control tree to check which nested views a page really shows, and Add stores the
 * objects the editors refer to beforehand.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Editors.CustomLookupEdit;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.DataSource;
using Garvanex.Shell.Views.DetailViews.DataSourceProfile;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors;
using VMSTimeSeriesDatabases.Serialization;
using Garvanex.Views;
using Xunit;
using ErrorInfo = DevExpress.XtraEditors.DXErrorProvider.ErrorInfo;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The data source, data source profile and time-series database editors as the tables open
    /// them, saving to and reading from the server stand-in.
    /// </summary>
    public class DataSourcePagesTests : StandInSessionTest
    {

        /// <summary>
        /// Opens the object (0: a new one) in the editor as the tables do (its pages made, shown in
        /// a window), lets the test change it, and saves.
        /// </summary>
        private static ICSObjectViewModel Edit(BaseObjectView view, int id, System.Action<BaseObjectViewModel, Control> change)
        {
            // The pages are made before the object is opened, so the page view models the callback
            // fetches with GetViewModel exist when Open fills them.
            view.CreatePages();
            var editor = (BaseObjectViewModel)view.ViewModel;
            ((ICSObjectViewModel)editor).Open(id, null);
            using (var form = new Form())
            {
                // The dialog header mode hosts the editor as the tables do. Showing the form and
                // pumping messages once lets the controls be created and bound before the callback
                // touches the view models.
                form.Controls.Add(new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons });
                form.Show();
                Application.DoEvents();
                // The callback also gets the form, so it can search the shown controls with Find.
                change(editor, form);
                // Close(true) closes the editor with saving, which the callers' later loads rely
                // on. It runs inside the using block, while the form still exists.
                editor.Close(true);
            }

            // Callers read Result from the returned model, for example the id a new object was
            // given on save.
            return (ICSObjectViewModel)editor;
        }


        /// <summary>
        /// Depth-first search for the first control of type T. The root itself is returned if it
        /// matches; otherwise the children are searched in order and the first hit in any subtree
        /// wins. The result is null when nothing in the tree matches.
        /// </summary>
        private static T Find<T>(Control root) where T : Control
        {
            return root is T found ? found : root.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(x => x != null);
        }

        /// <summary>
        /// A new profile (id 0) fails validation while it has no database, with the error on
        /// DatabaseId. Once the database is set it saves, and created.Result.Id gives the id it was
        /// stored under.
        /// </summary>
        [Fact]
        public void ADataSourceProfileNeedsItsDatabaseAndIsSavedWithIt()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.DataSourceProfile));
            var database = Add(new TimeSeriesDatabase { Title = "Receipts" });
            var created = Edit(new DataSourceProfileView(), 0, (x, form) =>
            {
                var page = x.GetViewModel<DataSourceProfileDetailViewModel>(PageViewType.Details);
                page.Title = "Till";
                // The title is set before validating, so the check looks at a profile whose
                // database is still missing.
                Assert.False(page.Validate());
                Assert.NotEmpty(ErrorOf(page, nameof(page.DatabaseId)));
                page.DatabaseId = database.Id;
            });

            var stored = Session.DataManager.LoadObjectEx<DataSourceProfile>(created.Result.Id);
            Assert.Equal("Till", stored.Title);
            Assert.Equal(database.Id, stored.DatabaseId);
            // The reopen checks that the details page reads the database back, not only that it
            // was stored.
            Edit(new DataSourceProfileView(), stored.Id,
                (x, form) => Assert.Equal(database.Id, x.GetViewModel<DataSourceProfileDetailViewModel>(PageViewType.Details).DatabaseId));
        }

        /// <summary>
        /// A stored source with no type has no config model and no profile, and it fails
        /// validation. Choosing ComPort makes the page create a ComPortConfigViewModel and show its
        /// view. Both the port name and the profile must survive a save and a reopen.
        /// </summary>
        [Fact]
        public void ASerialDataSourceShowsItsPortSettingsAndIsSavedWithThemAndItsProfile()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.DataSource));
            var profile = Add(new DataSourceProfile { Title = "Till" });
            var source = Add(new DataSource { Title = "Register", ServerId = SystemId.BuiltInCentralServerId });
            Edit(new DataSourceView(), source.Id, (x, form) =>
            {
                var page = x.GetViewModel<DataSourceDetailViewModel>(PageViewType.Details);
                // A source of no known kind has no settings and no profile, and can't be saved so.
                Assert.Null(page.ConfigModel);
                Assert.False(page.HasProfile);
                Assert.False(page.Validate());
                Assert.NotEmpty(ErrorOf(page, nameof(page.DataSourceType)));

                // Assigning the type replaces ConfigModel; the test expects the COM port model
                // right after the assignment.
                page.DataSourceType = DataSourceTypes.ComPort;
                var port = Assert.IsType<ComPortConfigViewModel>(page.ConfigModel);
                // Pumping messages lets the page build the controls for the new config model
                // before the control tree is searched.
                Application.DoEvents();
                // The page shows the port settings under the source's own fields.
                Assert.NotNull(Find<ComPortConfigView>(form));
                port.PortName = "COM2";
                page.DataSourceProfileId = profile.Id;
            });

            // The port settings come back under ComPortConfig on the stored source.
            var stored = Session.DataManager.LoadObjectEx<DataSource>(source.Id);
            Assert.Equal("COM2", stored.ComPortConfig.PortName);
            Assert.Equal(profile.Id, stored.DataSourceProfileId);
            Edit(new DataSourceView(), source.Id, (x, form) =>
            {
                var page = x.GetViewModel<DataSourceDetailViewModel>(PageViewType.Details);
                Assert.Equal(DataSourceTypes.ComPort, page.DataSourceType);
                Assert.Equal("COM2", ((ComPortConfigViewModel)page.ConfigModel).PortName);
                // HasProfile is now true, where it was false on the first open before a profile id
                // was stored.
                Assert.True(page.HasProfile);
            });
        }

        /// <summary>
        /// A database with the main and detail tables and one stored system field of each.
        /// </summary>
        private TimeSeriesDatabase AddDatabase()
        {
            // The database has two tables, Record and RecordDetail, with one field each; u1 in
            // Record is a system field. The 30-day retention and the ClientConfigJson are the
            // values the details and JSON pages are expected to show on open.
            return Add(new TimeSeriesDatabase
            {
                Title = "Receipts", MaxDaysToKeep = 30, WritableInterval = System.TimeSpan.FromMinutes(1), ClientConfigJson = "{\"client\":1}",
                Tables =
                {
                    new TimeSeriesDbTable { TableName = "Record", DisplayName = "Receipts", TableAlias = "rec" },
                    new TimeSeriesDbTable { TableName = "RecordDetail", DisplayName = "Lines", TableAlias = "line" },
                },
                Fields =
                {
                    new TimeSeriesDbField { Uid = "u1", TableName = "Record", DisplayName = "Time", ColumnAlias = "time", IsSystem = true },
                    new TimeSeriesDbField { Uid = "u2", TableName = "RecordDetail", DisplayName = "Item", ColumnAlias = "item" },
                },
            });
        }

        /// <summary>
        /// One edit touches three pages: details (retention and enabled flag), the schema editor on
        /// the configuration page (a new field) and the JSON page (ConfigJson). The stored object
        /// and a second open are checked afterwards.
        /// </summary>
        [Fact]
        public void ATimeSeriesDatabaseIsSavedWithItsDetailsNewFieldAndConfigurationAndReopensWithThem()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.TimeSeriesDatabase));
            var database = AddDatabase();
            Edit(new TimeSeriesDatabaseView(), database.Id, (x, form) =>
            {
                var details = x.GetViewModel<TimeSeriesDatabaseDetailViewModel>(PageViewType.Details);
                Assert.Equal(30, details.MaxDaysToKeep);
                // Zero days to keep fails validation with an error on that property; 90 is then
                // accepted.
                details.MaxDaysToKeep = 0;
                Assert.False(details.Validate());
                Assert.NotEmpty(ErrorOf(details, nameof(details.MaxDaysToKeep)));
                details.MaxDaysToKeep = 90;
                details.IsEnabled = true;

                var schema = x.GetViewModel<TimeSeriesDatabaseConfigurationViewModel>(PageViewType.TimeSeriesDatabaseConfiguration).DbSchemaViewModel;
                // The two items are the two fields stored by AddDatabase.
                Assert.Equal(2, schema.Items.Count);
                // With no field focused the editor makes a new field, in the main table at first.
                var editor = schema.EditorViewModel;
                Assert.True(editor.IsNew);
                Assert.Equal("Record", editor.TableName);
                editor.DisplayName = "Total";
                editor.ColumnAlias = "total";
                // Apply adds the field and makes it Current; the editor, read again from the
                // schema, no longer treats it as new.
                editor.ApplyCommand.Execute(null);
                // The added field is focused, and the editor goes on with it.
                Assert.Equal("total", schema.Current.ColumnAlias);
                Assert.False(schema.EditorViewModel.IsNew);

                var json = x.GetViewModel<TimeSeriesDatabaseTempViewModel>(PageViewType.TimeSeriesDatabaseTemp);
                // ClientConfigJson shows the value stored in AddDatabase, while ConfigJson is the
                // part this page writes.
                Assert.Equal("{\"client\":1}", json.ClientConfigJson);
                json.ConfigJson = "{\"a\":2}";
            });

            var stored = Session.DataManager.LoadObjectEx<TimeSeriesDatabase>(database.Id);
            Assert.Equal(90, stored.MaxDaysToKeep);
            Assert.True(stored.IsEnabled);
            Assert.Equal("{\"a\":2}", stored.ConfigJson);
            var total = stored.Fields.Single(f => f.ColumnAlias == "total");
            Assert.Equal("Record", total.TableName);
            // The test never sets a Uid, so a non-empty one shows the save gave the new field one.
            Assert.False(string.IsNullOrEmpty(total.Uid));
            Edit(new TimeSeriesDatabaseView(), database.Id, (x, form) =>
            {
                var schema = x.GetViewModel<TimeSeriesDatabaseConfigurationViewModel>(PageViewType.TimeSeriesDatabaseConfiguration).DbSchemaViewModel;
                // On reopen the added field must be listed and marked IsPersisted.
                Assert.Contains(schema.Items, f => f.DisplayName == "Total" && f.IsPersisted);
            });
        }

        /// <summary>
        /// Covers the schema editor's rules. A column alias must be unique within its table, and
        /// the check ignores case (TIME clashes with time). A stored system field does not take a
        /// new table or list flag from the editor, though it takes a new name. Cancel restores the
        /// schema's values, and a user field not yet stored does take the list flag.
        /// </summary>
        [Fact]
        public void TheSchemaEditorKeepsStoredFieldsTablesAndTypesAndSystemFieldsListFlagAndWantsUniqueColumns()
        {
            var database = AddDatabase();
            Edit(new TimeSeriesDatabaseView(), database.Id, (x, form) =>
            {
                var schema = x.GetViewModel<TimeSeriesDatabaseConfigurationViewModel>(PageViewType.TimeSeriesDatabaseConfiguration).DbSchemaViewModel;
                // The schema page shows the field editor beside the table.
                var pages = Find<ListBox>(form);
                // The schema page is opened by selecting its entry in the page list, matched by
                // its resource text, so the field editor view gets created.
                pages.SelectedItem = pages.Items.Cast<ViewInfo>().Single(p => p.Text == Garvanex.Shell.Properties.Resources.TimeSeriesDatabaseView_Schema);
                Application.DoEvents();
                Assert.NotNull(Find<DbFieldEditorView>(form));

                // With no row focused the editor makes a new field; a column name is unique in its
                // table, not across tables.
                schema.Current = null;
                var editor = schema.EditorViewModel;
                Assert.True(editor.IsNew);
                Application.DoEvents();
                // For a new field, the table picker (the control named _table) must be enabled.
                Assert.True(Find<DbFieldEditorView>(form).Controls.Find("_table", true).OfType<Garvanex.Controls.UserControls.GarvanexLookupEditBox2>().Single().Edit.Enabled);
                editor.DisplayName = "Time again";
                editor.ColumnAlias = "TIME";
                editor.ApplyCommand.Execute(null);
                // TIME clashes with the time column already in Record despite the case difference,
                // so Apply sets an error on ColumnAlias and adds nothing; the count stays 2.
                Assert.NotEmpty(ErrorOf(editor, nameof(editor.ColumnAlias)));
                Assert.Equal(2, schema.Items.Count);
                // The same alias in RecordDetail is accepted: the count goes to 3, and Current
                // moves to the new field, kept as added for the last step.
                editor.TableName = "RecordDetail";
                editor.ApplyCommand.Execute(null);
                Assert.Equal(3, schema.Items.Count);
                var added = schema.Current;

                // A stored system field keeps its table and list flag; its name changes.
                var system = schema.Items.First(f => f.IsSystem);
                schema.Current = system;
                editor = schema.EditorViewModel;
                Assert.False(editor.IsNew);
                // The stored system field is not new, not editable and not a user field.
                Assert.False(editor.IsEditable);
                Assert.False(editor.IsUser);
                editor.TableName = "RecordDetail";
                editor.IsList = true;
                editor.DisplayName = "Sale time";
                editor.ApplyCommand.Execute(null);
                // After Apply the field still has Record and a false list flag, but it has the new
                // name.
                Assert.Equal("Record", system.TableName);
                Assert.False(system.IsList);
                Assert.Equal("Sale time", system.DisplayName);

                // Cancel shows the field as the schema holds it.
                editor.DisplayName = "Other";
                // Cancel reloads the editor from the field, so the unapplied Other is dropped and
                // IsChanged is false.
                editor.CancelCommand.Execute(null);
                Assert.Equal("Sale time", editor.DisplayName);
                Assert.False(editor.IsChanged);

                // A user field that is not stored yet takes a new table and the list flag.
                schema.Current = added;
                editor = schema.EditorViewModel;
                Assert.True(editor.IsEditable && editor.IsUser);
                editor.IsList = true;
                editor.ApplyCommand.Execute(null);
                Assert.True(added.IsList);
            });
        }
    }
}
