using System.Threading.Tasks;
using CentralServer.Audit;
using Garvanex.Controls;
using Garvanex.Shell;
using Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers;
using Garvanex.Tests.Shell;
using Xunit;

namespace Garvanex.Tests.Audit
{
    /// <summary>
    /// The audit journal tables show each record's event and its fields through 002's formatter.
    /// </summary>
    public class AuditJournalTablesTests : StandInSessionTest
    {
        public AuditJournalTablesTests()
        {
            // The program's formatters, as its start sets them.
            UiGlobals.FormaterCollection = Globals.Formatters;
        }

        [Fact]
        public void TheUsersJournalShowsTheLoginWithItsFormattedFields()
        {
            var users = new AuditJournalUsersTableViewModel();
            Task.Run(() => users.RefreshAsync()).Wait();

            var login = Assert.Single(users.Items);
            Assert.Equal(EventType.ClientLogin, login.EventId);
            // The user id shows as the user's name; the login's start time follows; no remote address is known.
            Assert.StartsWith("User ID: admin; User name: admin; Start time: " + login.Time.ToString("G"), login.Details);
            Assert.EndsWith("; Connection type: 0; Connection ID: 0", login.Details);
        }
    }
}
