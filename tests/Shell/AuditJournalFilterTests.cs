using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using CentralServer.Audit;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers;
using Garvanex.Shell.Views.TableViews.Audit.Filter;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The users' audit journal: the records the server writes for the objects a user changes,
    /// and its filter dialog, as the table's filter action opens it on the table's query.
    /// </summary>
    public class AuditJournalFilterTests : StandInSessionTest
    {
        private readonly AuditJournalUsersTableViewModel _users;

        public AuditJournalFilterTests()
        {
            UiGlobals.FormaterCollection = Globals.Formatters;
            _users = new AuditJournalUsersTableViewModel();
        }

        private void Refresh()
        {
            Task.Run(() => _users.RefreshAsync()).Wait();
        }

        private FilterMultiPageDialogViewModel OpenFilter()
        {
            var dialog = new FilterMultiPageDialogViewModel();
            dialog.FilterViewModel.AuditQuery = _users.Query;
            dialog.FilterViewModel.Load();
            // The dialog looks up the journal's first record in the background. The runner waits
            // for that lookup after the test; once the test has shown a window, that wait resumes
            // only through the window's messages, which no longer run. So the lookup ends here.
            System.Threading.SpinWait.SpinUntil(() => dialog.FilterViewModel.FirstEventDateTimeUtc != null, TimeSpan.FromSeconds(10));
            return dialog;
        }

        [Fact]
        public void TheUsersJournalShowsTheObjectsTheUserChangedFormatted()
        {
            var tag = Add(new Tag { Title = "Entrance" });
            var server = Session.DataManager.LoadObjectEx<Server>(Session.Server.Id);
            server.Title = "Head office";
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(server.ToUpdateRequestObject());
            Session.DataManager.Update(request);

            Refresh();

            // Newest first: the server's change, the tag's addition, the login.
            Assert.Equal(3, _users.Items.Count);
            var change = _users.Items[0];
            Assert.Equal(EventType.UpdateServer, change.EventId);
            Assert.Equal("admin", change.UserName);
            Assert.StartsWith("User ID: admin; User name: admin; Resource ID: Head office; Resource title: Head office; Updated fields: Title;", change.Details);
            Assert.Contains("Resource title: Entrance", _users.Items[1].Details);
            Assert.Equal(tag.Id, _users.Items[1].Record.ResourceId1);
            Assert.Equal(EventType.ClientLogin, _users.Items[2].EventId);
        }

        [Fact]
        public void TheFilterDialogNarrowsTheJournalToAUserAndAPeriod()
        {
            var guard = Add(new User { Title = "guard", Enabled = true, FolderId = Session.DefaultFolderId, Password = "watch" });
            GarvanexSession.Open(new GarvanexConnection(Host, "guard", "watch")).Close();
            Session.DataReader.Refresh(new[] { CSObjectTypes.User });

            var dialog = OpenFilter();
            var pages = dialog.FilterViewModel.Pages;
            // The users' journal offers the users page; the servers page needs a feature the licence lacks.
            Assert.True(pages[3].NavBarItem.IsVisible);
            Assert.False(pages[2].NavBarItem.IsVisible);
            ((FilterUsersPageViewModel)pages[3]).Selector.Select(guard.Id);
            dialog.FilterViewModel.FilterPeriodPageViewModel.ApplyPeriodCommand.Execute(Period.LastDay);
            dialog.Accept();
            Assert.True(dialog.Result.IsSuccess);

            Refresh();
            Assert.Equal(new[] { "guard" }, _users.Items.Select(x => x.UserName));

            // A period that starts tomorrow holds none of them.
            dialog = OpenFilter();
            Assert.Equal(new[] { guard.Id }, ((FilterUsersPageViewModel)dialog.FilterViewModel.Pages[3]).Selector.SelectedItems.Select(x => x.Id));
            dialog.FilterViewModel.FilterPeriodPageViewModel.From.Value = DateTime.Now.AddDays(1);
            dialog.Accept();
            Refresh();
            Assert.Empty(_users.Items);
        }

        [Fact]
        public void ADateTypedIntoThePeriodsStartIsTaken()
        {
            var period = OpenFilter().FilterViewModel.FilterPeriodPageViewModel;
            using (var form = new Form())
            {
                var view = new FilterPeriodPageView { ViewModel = period, Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                var picker = view.Controls.Find("_fromDate", true).Single().Controls.OfType<DateTimePicker>().Single();
                picker.Focus();

                // The right arrow moves into the date's next part, whose number is then typed.
                foreach (string part in new[] { "11", "11", "2025" })
                {
                    Invoke(picker, "OnKeyDown", new KeyEventArgs(Keys.Right));
                    foreach (char c in part)
                    {
                        Invoke(picker, "OnKeyPress", new KeyPressEventArgs(c));
                    }
                }
            }

            Assert.Equal(new DateTime(2025, 11, 11), period.From.Value.Date);
        }

        private static void Invoke(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        [Fact]
        public void APeriodEndingBeforeItStartsIsRefusedUnlessAnEndIsOpen()
        {
            var dialog = OpenFilter();
            var period = dialog.FilterViewModel.FilterPeriodPageViewModel;
            period.IsFromBeginning = false;
            period.IsTillNow = false;
            period.From.Value = DateTime.Now;
            period.To.Value = DateTime.Now.AddDays(-1);

            dialog.Accept();
            Assert.False(dialog.Result.IsSuccess);
            Assert.Equal(0, _users.Query.Filter.DateTo);
            Assert.Contains(period.LastValidationResult.ValidationErrors.Cast<Garvanex.Infrastructure.Validation.ValidationError>(), x => x.PropertyName == "Time");

            period.IsTillNow = true;
            dialog.Accept();
            Assert.True(dialog.Result.IsSuccess);
            Assert.True(_users.Query.Filter.DateFrom > 0);
            Assert.Equal(0, _users.Query.Filter.DateTo);
        }
    }
}
