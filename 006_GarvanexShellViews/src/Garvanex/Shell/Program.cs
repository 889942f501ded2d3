using System;
using System.Windows.Forms;
using Garvanex.Controls;

namespace Garvanex.Shell
{
    public static class Program
    {
        /// <summary>
        /// Starts the shell: the shared icon stores first, then the application's view model and the
        /// main window, which runs until it is closed.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            LoadImageStores();

            var app = new AppViewModel();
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
    }
}
