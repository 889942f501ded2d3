using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Views.TableViews.Audit.AuditJournalProblems;
using Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers;
using Garvanex.Shell.Views.TableViews.Monitoring;
using Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats;
using Garvanex.Shell.Views.TableViews.Monitoring.UserSessions;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The tables of what the server itself keeps: the sessions open on it, its audit journal, and
    /// its storages with their archives.
    /// </summary>
    public class MoreTablesTests : StandInSessionTest
    {
        public MoreTablesTests()
        {
            // The program's formatters, as its start sets them.
            UiGlobals.FormaterCollection = Globals.Formatters;
        }

        private static void Refresh<TTableItem>(BaseTableViewModel<TTableItem> viewModel) where TTableItem : class
        {
            Task.Run(() => viewModel.RefreshAsync()).Wait();
        }

        /// <summary>
        /// Shows the table in a form, as the main window shows a view.
        /// </summary>
        private static Form Show(Control view)
        {
            var form = new Form();
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            return form;
        }

        [Fact]
        public void TheSessionsTableListsTheSessionsOpenOnTheServer()
        {
            var viewModel = new UserSessionsTableViewModel();
            using (Show(new UserSessionsTableView { ViewModel = viewModel }))
            {
                Refresh(viewModel);
                Assert.Equal(new[] { "admin" }, viewModel.Items.Select(x => x.Title));
            }

            // A second login adds its session; its logout takes the session away again.
            var other = GarvanexSession.Open(new GarvanexConnection(Host, "admin", "garvanex"));
            Refresh(viewModel);
            Assert.Equal(2, viewModel.Items.Count);
            other.Close();
            Refresh(viewModel);
            Assert.Single(viewModel.Items);
            Assert.Empty(viewModel.Actions);
        }

        [Fact]
        public void TheAuditTablesListTheJournalsLoginsAndFailedLogins()
        {
            var error = Assert.Throws<CSException>(() => GarvanexSession.Open(new GarvanexConnection(Host, "intruder", "guess")));
            Assert.Equal(Error.LoginFailed, error.ErrorCode);

            var problems = new AuditJournalProblemsTableViewModel();
            using (Show(new AuditJournalProblemsTableView { ViewModel = problems }))
            {
                Refresh(problems);
                var problem = Assert.Single(problems.Items);
                Assert.Equal("intruder", problem.UserName);
                Assert.Equal((int)Error.LoginFailed, problem.Result);
            }

            // The users' journal holds the test's own login, not the unknown name.
            var users = new AuditJournalUsersTableViewModel();
            Refresh(users);
            var login = Assert.Single(users.Items);
            Assert.Equal("admin", login.UserName);
            Assert.Equal(0, login.Result);
        }

        [Fact]
        public void TheArchiveStatsTableListsTheStoragesWithTheirServerAndNoArchiveYet()
        {
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add,
                new ServerStorage { Id = -1, Title = "Disk D", ServerId = SystemId.BuiltInCentralServerId }));
            Session.DataManager.Update(request);

            var viewModel = new ArchiveStatsTableViewModel();
            using (Show(new ArchiveStatsTableView { ViewModel = viewModel }))
            {
                Refresh(viewModel);

                var storage = Assert.Single(viewModel.Items);
                Assert.Equal("Disk D", storage.Title);
                Assert.Equal(SystemId.BuiltInCentralServerId, storage.ServerId);
                // The stand-in reports no disk status: the state is unknown.
                Assert.Equal(TableItemStatus.Unknown, storage.Status);

                // Making the storage current shows its archive, which holds nothing.
                viewModel.Current = storage;
                Assert.Same(storage, viewModel.Entries.Storage);
                Assert.Empty(viewModel.Entries.Items);
                Assert.Empty(viewModel.Actions);
            }
        }
    }
}
