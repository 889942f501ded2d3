using System.Linq;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common.Login;
using Xunit;

namespace Garvanex.Tests.Shell
{
    public class LoginTests
    {
        /// <summary>
        /// Types into the login dialog each time it is shown and presses OK; closes any other window
        /// (the error message) that opens meanwhile.
        /// </summary>
        private static LoginView1Model TypeLogins(params string[] passwords)
        {
            var login = new LoginView1Model();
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

        [Fact]
        public void RightPasswordOpensTheSession()
        {
            var session = Program.Login(TypeLogins("garvanex"));

            Assert.NotNull(session);
            Assert.Equal("admin", session.User.Title);
        }

        [Fact]
        public void WrongPasswordShowsTheErrorAndTheDialogAgain()
        {
            var messages = 0;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => !(f is ViewDialog)).ToList())
                {
                    messages++;
                    form.Close();
                }
            };
            timer.Start();

            var session = Program.Login(TypeLogins("wrong", "garvanex"));
            timer.Dispose();

            Assert.NotNull(session);
            Assert.Equal(1, messages);
        }
    }
}
