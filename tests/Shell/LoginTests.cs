/*
 * Drives the login flow through Program.Login, using dialog view models whose Shown handlers act
 * as the user: each time a dialog appears, a handler fills its fields and executes its commands.
 * Each test writes its login settings to a file in its own temporary folder, and Dispose deletes
 * that folder, so saved connections never carry over between tests. TypeLogins scripts the simple
 * dialog, and Login wraps the call, passing a LoginSettings on that file and a default advanced
 * dialog when none is given. The remaining tests script both dialogs directly to check mode
 * switching, choosing a saved connection, and what is persisted.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Serialization.Serializable;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common.Login;
using Xunit;

namespace Garvanex.Tests.Shell
{
    public class LoginTests : IDisposable
    {
        /// <summary>
        /// Format "N" gives 32 hex digits without dashes, so each test instance gets a folder no
        /// other test uses.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "login-tests-" + Guid.NewGuid().ToString("N"));

        private string SettingsFile => Path.Combine(_folder, "shared.user.config");

        public void Dispose()
        {
            // A test that never saves settings may leave no folder, hence the check; the recursive
            // delete removes the settings file along with the folder.
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
        }

        /// <summary>
        /// Types into the login dialog each time it is shown and presses OK; closes any other window
        /// (the error message) that opens meanwhile.
        /// </summary>
        private static LoginView1Model TypeLogins(params string[] passwords)
        {
            var login = new LoginView1Model();
            // shown counts the displays, so the Nth showing types the Nth password; for
            // TypeLogins("wrong", "garvanex") the first display fails and the second logs in. A
            // dialog shown more times than passwords were given throws IndexOutOfRangeException
            // inside the handler.
            var shown = 0;
            login.Shown += (s, e) =>
            {
                login.Host = "login-test";
                login.Username = "admin";
                login.Password = passwords[shown++];
                login.OkCommand.Execute(null);
            };
            return login;
        }

        private GarvanexSession Login(LoginView1Model simple, LoginView2Model advanced = null)
        {
            // One LoginSettings on the per-test file goes to both Program.Login and the default
            // advanced dialog, so both work on the same list of saved connections.
            var settings = new LoginSettings(SettingsFile);
            return Program.Login(simple, advanced ?? Program.NewAdvancedLogin(settings), settings);
        }

        [Fact]
        public void RightPasswordOpensTheSession()
        {
            var session = Login(TypeLogins("garvanex"));

            Assert.NotNull(session);
            Assert.Equal("admin", session.User.Title);
        }

        [Fact]
        public void WrongPasswordShowsTheErrorAndTheDialogAgain()
        {
            var messages = 0;
            // A WinForms timer ticks on the UI thread whenever messages are pumped during the
            // modal login. Every open form that is not a ViewDialog is counted as an error message
            // and closed, so the simple dialog can be shown again.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot first, because closing a form removes it from
                // Application.OpenForms while the loop is running.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => !(f is ViewDialog)).ToList())
                {
                    messages++;
                    form.Close();
                }
            };
            timer.Start();

            // The wrong password is followed by the right one, so the flow must end with a
            // session, and exactly one non-dialog window must have appeared in between.
            var session = Login(TypeLogins("wrong", "garvanex"));
            timer.Dispose();

            Assert.NotNull(session);
            Assert.Equal(1, messages);
        }

        [Fact]
        public void AdvancedLoginOpensTheSessionOnTheChosenSavedConnection()
        {
            var settings = new LoginSettings(SettingsFile);
            settings.Connections.Add(new ConnectionData { Host = "first-saved", User = "admin" });
            settings.Connections.Add(new ConnectionData { Host = "second-saved", User = "admin" });
            var simple = new LoginView1Model();
            var simpleShown = 0;
            // The first showing switches to advanced mode; any later showing of the simple dialog
            // cancels rather than switching again.
            simple.Shown += (s, e) => (simpleShown++ == 0 ? simple.SwitchToAdvancedModeCommand : simple.CancelCommand).Execute(null);
            var advanced = Program.NewAdvancedLogin(settings);
            advanced.Shown += (s, e) =>
            {
                // Index 1 picks the second saved connection, so the session's host proves that the
                // chosen entry was used rather than the first one.
                advanced.ConnectionData = settings.Connections[1];
                advanced.Username = "admin";
                advanced.Password = "garvanex";
                advanced.OkCommand.Execute(null);
            };

            var session = Program.Login(simple, advanced, settings);

            Assert.Equal("second-saved", session.Connection.Host);
        }

        [Fact]
        public void EachDialogSwitchesToTheOther()
        {
            // shown builds a trace of the order in which the dialogs appeared, and each handler
            // branches on the exact trace. The expected sequence is simple, advanced, simple, with
            // the second simple showing doing the login.
            var shown = "";
            var simple = new LoginView1Model();
            simple.Shown += (s, e) =>
            {
                shown += "simple ";
                if (shown == "simple ")
                {
                    simple.SwitchToAdvancedModeCommand.Execute(null);
                    return;
                }
                simple.Host = "login-test";
                simple.Username = "admin";
                simple.Password = "garvanex";
                simple.OkCommand.Execute(null);
            };
            var settings = new LoginSettings(SettingsFile);
            var advanced = Program.NewAdvancedLogin(settings);
            advanced.Shown += (s, e) =>
            {
                // Only when the trace reads "simple advanced " does this dialog switch back to
                // simple mode; any other trace cancels it.
                shown += "advanced ";
                (shown == "simple advanced " ? advanced.SwitchToSimpleModeCommand : advanced.CancelCommand).Execute(null);
            };

            var session = Program.Login(simple, advanced, settings);

            Assert.NotNull(session);
            Assert.Equal("simple advanced simple ", shown);
        }

        [Fact]
        public void ConnectionOfALoginIsSavedWithoutItsPassword()
        {
            Login(TypeLogins("garvanex"));

            // A new LoginSettings reads the file back from disk, so the check covers what was
            // persisted: one connection holding the host and user but no password.
            var saved = Assert.Single(new LoginSettings(SettingsFile).Connections);
            Assert.Equal("login-test", saved.Host);
            Assert.Equal("admin", saved.User);
            Assert.Null(saved.Password);
        }

        [Fact]
        public void ConnectionsTableOpensOnTheChosenConnection()
        {
            var items = new System.ComponentModel.BindingList<ConnectionGridItem>(
                new[] { "one", "two", "three" }.Select(h => new ConnectionGridItem(new ConnectionData { Host = h })).ToList());
            // Current is set to the second item before the view binds to the model; the assertion
            // checks that showing and binding leave it there.
            var model = new ConnectionsViewModel(items) { Current = items[1] };
            using (var form = new Form())
            {
                form.Controls.Add(new ConnectionsView { ViewModel = model, Dock = DockStyle.Fill });
                form.Show();
                Application.DoEvents();

                Assert.Same(items[1], model.Current);
            }
        }
    }
}
