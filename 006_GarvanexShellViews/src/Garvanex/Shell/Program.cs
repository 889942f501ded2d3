using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Serialization.Serializable;
using Garvanex.Shell.Views.Common.AdministratorConnection;
using Garvanex.Shell.Views.Common.Login;
using Garvanex.Views;
using static Garvanex.Controls.UserControls.GarvanexViewHeaderControl;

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

            var settings = new LoginSettings();
            Globals.CurrentSession = Login(new LoginView1Model(), NewAdvancedLogin(settings), settings);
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
            // The built-in icons a user button, a visual group or a web page can show, by name.
            foreach (var icon in UiGlobals.ImageStore32)
            {
                UiGlobals.BitmapCache[icon.Key.ToString()] = icon.Value;
            }
        }

        /// <summary>
        /// The advanced login over the saved connections, with the last used one and its user
        /// chosen.
        /// </summary>
        public static LoginView2Model NewAdvancedLogin(LoginSettings settings)
        {
            var login = new LoginView2Model(settings.Connections);
            var last = settings.Connections.FirstOrDefault();
            if (last != null)
            {
                login.ConnectionData = last;
                login.Username = last.User;
            }
            return login;
        }

        /// <summary>
        /// Shows the login dialogs, the simple one first, until a session opens on the server the
        /// login names, or returns null when the user cancels; each dialog's link closes it and
        /// shows the other. A refused login shows the server's error, then the same dialog again
        /// with what was typed. The advanced dialog's edits of the saved connections are saved
        /// when it closes, and the connection of the opened session is saved first among them.
        /// </summary>
        public static GarvanexSession Login(LoginView1Model simple, LoginView2Model advanced, LoginSettings settings)
        {
            var kind = LoginViewKind.Default;
            while (true)
            {
                LoginDialogResult result;
                if (kind == LoginViewKind.Advanced)
                {
                    DialogUtils.ShowDialogView(new LoginView2 { ViewModel = advanced });
                    settings.Save();
                    result = advanced.Result;
                }
                else
                {
                    DialogUtils.ShowDialogView(new LoginView1 { ViewModel = simple });
                    result = simple.Result;
                }

                if (result.ViewKind != null)
                {
                    kind = result.ViewKind.Value;
                    continue;
                }
                if (!result)
                {
                    return null;
                }

                var connectionData = result.ConnectionData;
                try
                {
                    var session = GarvanexSession.Open(new GarvanexConnection(connectionData.Host, connectionData.User, connectionData.Password));
                    SaveConnection(settings, connectionData);
                    return session;
                }
                catch (CSException exception)
                {
                    DialogUtils.ShowError(exception.Message);
                }
            }
        }

        /// <summary>
        /// Saves the connection first among the saved connections, in place of the one it came
        /// from: the same saved connection, or a direct one to the same host.
        /// </summary>
        private static void SaveConnection(LoginSettings settings, ConnectionData connection)
        {
            settings.Connections.RemoveAll(x => x.Id == connection.Id
                                                || x.ConnectionType == ConnectionType.Default
                                                && connection.ConnectionType == ConnectionType.Default
                                                && x.Host == connection.Host);
            settings.Connections.Insert(0, connection);
            settings.Save();
        }
    }
}
