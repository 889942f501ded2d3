using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common.Login;

namespace Garvanex.Shell
{
    public static class Program
    {
        /// <summary>
        /// Starts the shell: the shared icon stores first, then the login and the session on the
        /// server, then the application's view model and the main window, which runs until it is
        /// closed. Cancelling the login ends the program.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            LoadImageStores();
            Globals.Formatters = new FormatterCollection();
            UiGlobals.FormaterCollection = Globals.Formatters;

            Globals.CurrentSession = Login(new LoginView1Model());
            if (Globals.CurrentSession == null)
            {
                return;
            }

            var app = new AppViewModel { DefaultFolderId = Globals.CurrentSession.DefaultFolderId };
            Application.Run(new MainView(app));
        }

        /// <summary>
        /// Fills the shared 16 and 32 px icon stores that every view reads its icons from.
        /// </summary>
        public static void LoadImageStores()
        {
            UiGlobals.ImageStore16 = new ImageStore();
            ImageHelpers.LoadImages16(UiGlobals.ImageStore16);
            UiGlobals.ImageStore32 = new ImageStore();
            ImageHelpers.LoadImages32(UiGlobals.ImageStore32);
        }

        /// <summary>
        /// Shows the login dialog until a session opens on the server it names, or returns null when
        /// the user cancels. A refused login shows the server's error, then the dialog again with
        /// what was typed.
        /// </summary>
        public static GarvanexSession Login(LoginView1Model login)
        {
            while (DialogUtils.ShowDialogView(new LoginView1 { ViewModel = login }))
            {
                var connectionData = login.Result.ConnectionData;
                try
                {
                    return GarvanexSession.Open(new GarvanexConnection(connectionData.Host, connectionData.User, connectionData.Password));
                }
                catch (CSException exception)
                {
                    DialogUtils.ShowError(exception.Message);
                }
            }
            return null;
        }
    }
}
