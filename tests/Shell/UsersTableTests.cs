/*
 * Hosts the users table view in a real form bound to its view model, pumps Windows messages until
 * the grid has rows, then reads rows and display text back from the grid's main GridView. The
 * constructor builds a new form, view model and view for each test, and Dispose closes the form
 * before the base session teardown. Tests seed data through Session.DataManager before ShowTable
 * binds, so the seeded objects appear in the first rows read. Later changes go through the view
 * model's ProcessResult or DeleteAsync, and Wait pumps messages until each returned task ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.User;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Users;
using Xunit;
using Resources = Garvanex.Shell.Properties.Resources;
using static Garvanex.Tests.ControlTree;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The users table (UsersTableView over UsersTableViewModel) shown in a form, against the server
    /// stand-in: its rows are read when it binds.
    /// </summary>
    public class UsersTableTests : StandInSessionTest, IDisposable
    {
        /// <summary>
        /// Owned by the test and disposed in Dispose; ShowTable docks the view inside it.
        /// </summary>
        private readonly Form _form = new Form { Size = new System.Drawing.Size(800, 400) };
        private readonly UsersTableViewModel _viewModel;
        private readonly UsersTableView _view;

        public UsersTableTests()
        {
            _viewModel = new UsersTableViewModel();
            // Created without a view model, which ShowTable assigns, so a test can seed data or
            // inspect AllowedActions before any binding happens.
            _view = new UsersTableView { Dock = DockStyle.Fill };
        }

        /// <summary>
        /// Finds the control named _grid anywhere beneath the view and casts its MainView; Single
        /// throws if there is none or more than one, and it is looked up again on every access.
        /// </summary>
        private GridView GridView => (GridView)((GarvanexGridControl)_view.Controls.Find("_grid", true).Single()).MainView;

        /// <summary>
        /// Rebuilt on every access from row handles 0 to DataRowCount-1, so a row's index in this
        /// list is the handle that GetRow and GetRowCellValue expect, and rows added or removed
        /// since are seen.
        /// </summary>
        private List<UsersTableItem> Rows => Enumerable.Range(0, GridView.DataRowCount).Select(x => (UsersTableItem)GridView.GetRow(x)).ToList();

        private void ShowTable()
        {
            // The view model is set first, then the view is parented and the form shown.
            _view.ViewModel = _viewModel;
            _form.Controls.Add(_view);
            _form.Show();
            // Waits only for the first row; a test expecting a specific count pumps again for it.
            Pump(() => GridView.DataRowCount > 0);
        }

        /// <summary>
        /// Runs the form's messages until the condition holds (the rows are read on other threads).
        /// </summary>
        private static void Pump(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            // Polls the condition between message batches and gives up after ten seconds, so a
            // missing result fails the assertion below instead of hanging the run.
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                // Processes queued messages on this thread, which lets work posted back to the UI
                // thread run.
                Application.DoEvents();
            }
            // Checked once more after the loop, so a condition that turns true on the last round
            // still passes.
            Assert.True(condition());
        }

        private static void Wait(Task task)
        {
            // Pumps instead of blocking, so continuations queued to this thread can still run
            // while the task finishes.
            Pump(() => task.IsCompleted);
            // Rethrows the task's own exception rather than an AggregateException.
            task.GetAwaiter().GetResult();
        }


        private string CellText(UsersTableItem row, string fieldName)
        {
            var column = GridView.Columns.ColumnByFieldName(fieldName);
            // Formats the raw cell value through the column's editor, so the result is the text
            // shown, such as an enum's display name; Rows.IndexOf gives the row handle.
            return column.ColumnEdit.GetDisplayText(GridView.GetRowCellValue(Rows.IndexOf(row), column));
        }

        [Fact]
        public void TheTableListsTheServersUsersWithTheirNameAndStatus()
        {
            ShowTable();

            // Sorted so the check does not depend on the grid's order.
            Assert.Equal(new[] { "admin", "anonymous" }, Rows.Select(x => x.Title).OrderBy(x => x));
            var admin = Rows.Single(x => x.Title == "admin");
            Assert.Equal("Administrator", CellText(admin, nameof(UsersTableItem.FullName)));
            // Compared as displayed text, so this covers the column's editor as well as the value.
            Assert.Equal(UserStatus.Available.GetEnumDisplayName(), CellText(admin, nameof(UsersTableItem.UserStatus)));
            Assert.Equal(UserStatus.Disabled, Rows.Single(x => x.Title == "anonymous").UserStatus);
        }

        [Fact]
        public void TheTableCreatesAndListsLdapUserGroupsAndTheMonitorListsTheDirectorysGroups()
        {
            // The action list is read before the view is bound.
            Assert.Contains("New LDAP user group", _viewModel.AllowedActions.Select(x => x.Text));
            var request = new UpdateRequest();
            // Id -1 is the request's temporary id for a new object; the group is stored before
            // binding, so it is among the rows read.
            request.UpdateRequestObjects.Add(new UserGroupLdap { Id = -1, Title = "CN=Users,CN=Builtin,DC=garvanex,DC=local" }.ToUpdateRequestObject());
            Session.DataManager.Update(request);
            ShowTable();
            // Waits for the two users plus the new group, which ShowTable's own wait does not
            // guarantee.
            Pump(() => Rows.Count == 3);
            Assert.Contains("CN=Users,CN=Builtin,DC=garvanex,DC=local", Rows.Select(x => x.Title));

            var monitor = new Garvanex.Shell.Views.TableViews.Monitoring.ExternalUserGroups.ExternalUserGroupsTableViewModel();
            // Started on a pool thread and blocked on, so RefreshAsync's continuations need no
            // message loop on this thread.
            Task.Run(() => monitor.RefreshAsync()).Wait();
            // The monitor lists the directory's groups, including one this test never created, in
            // the order it reports them.
            Assert.Equal(new[] { "CN=Administrators,CN=Builtin,DC=garvanex,DC=local", "CN=Users,CN=Builtin,DC=garvanex,DC=local" }, monitor.Items.Select(x => x.FullName));
        }

        [Fact]
        public void AUserSavedInTheEditorTheCreateActionOpensBecomesTheTablesCurrentRow()
        {
            ShowTable();

            // The create action opens the user editor in the table's context and hands its result
            // to ProcessResult; here the editor's view models are driven directly.
            var editor = OpenEditor<UserViewModel, UserDetailViewModel>(0, new ResourceContext { ParentGroup = _viewModel.Context.ParentGroup });
            var page = editor.GetViewModel<UserDetailViewModel>(PageViewType.Details);
            page.Login = "operator1";
            page.Fullname = "First Operator";
            // Both password entries get the same value.
            page.Password = page.Password2 = "secret";
            editor.Close(true);
            // Wait pumps until ProcessResult's task ends, so the table's update on this thread
            // completes before the checks.
            Wait(_viewModel.ProcessResult(editor.Result));

            var row = Rows.Single(x => x.Title == "operator1");
            Assert.Equal("First Operator", CellText(row, nameof(UsersTableItem.FullName)));
            // The same instance must be the focused grid row and the view model's Current, not
            // merely an equal copy.
            Assert.Same(row, GridView.GetRow(GridView.FocusedRowHandle));
            Assert.Same(row, _viewModel.Current);
        }

        [Fact]
        public void OneClickOnARowMakesItTheCurrentRowThatEditOpens()
        {
            ShowTable();
            // Exactly one DataGridView must sit beneath the view; AllControls comes from the
            // statically imported ControlTree.
            var grid = AllControls(_view).OfType<DataGridView>().Single();
            // Any row other than the current one, so the assertion proves the click changed
            // Current.
            int index = Rows.FindIndex(x => x != _viewModel.Current);

            // What the grid raises on a left click on a cell of that row.
            var click = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);
            // OnCellMouseClick is protected, so reflection raises CellMouseClick as a real click
            // would: column 0 of the chosen row, at point (2, 2) inside the cell.
            typeof(DataGridView).GetMethod("OnCellMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, index, 2, 2, click) });

            // The same index serves as the DataGridView row and as the grid's row handle.
            Assert.Same(GridView.GetRow(index), _viewModel.Current);
        }

        [Fact]
        public void DeleteRemovesTheSelectedUserButIsNotOfferedForASystemUser()
        {
            var request = new UpdateRequest();
            // An ordinary enabled user, added before binding so it is listed beside the built-in
            // accounts.
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new User { Id = -1, Title = "leaver", Password = "x", Enabled = true }));
            Session.DataManager.Update(request);
            ShowTable();
            // Found by the shared delete action's text, so exactly one button may carry it.
            var deleteButton = AllControls(_view).OfType<GarvanexSimpleButton>().Single(x => x.Text == Resources.TableViewModel_DeleteAction_Text);

            _viewModel.SetSelectedItems(Rows.Where(x => x.Title == "anonymous").ToList());
            // With only anonymous selected, delete must not be offered.
            Assert.False(deleteButton.Enabled);

            _viewModel.SetSelectedItems(Rows.Where(x => x.Title == "leaver").ToList());
            Assert.True(deleteButton.Enabled);
            // Deletes whatever the view model holds selected, here the single leaver row.
            Wait(_viewModel.DeleteAsync(_viewModel.SelectedItems));

            Assert.DoesNotContain(Rows, x => x.Title == "leaver");
            // Also checked in the reader's cache, so the removal reached the session's data and
            // not only the grid.
            Assert.DoesNotContain(Session.DataReader.Cache.GetReadOnlyEntityMap<User>().Values, x => x.Title == "leaver");
        }

        /// <summary>
        /// Hides the base Dispose; because the class lists IDisposable again, xUnit's Dispose call
        /// lands here, so the form is disposed before the base teardown runs.
        /// </summary>
        public new void Dispose()
        {
            _form.Dispose();
            base.Dispose();
        }
    }
}
