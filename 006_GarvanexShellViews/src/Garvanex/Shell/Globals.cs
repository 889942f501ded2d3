using System.Linq;
using System.Windows.Forms;

namespace Garvanex.Shell
{
    /// <summary>
    /// What the whole shell shares.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// The open main window, or null before it opens and after it closes.
        /// </summary>
        public static MainView GetMainView()
        {
            return Application.OpenForms.OfType<MainView>().FirstOrDefault();
        }
    }
}
