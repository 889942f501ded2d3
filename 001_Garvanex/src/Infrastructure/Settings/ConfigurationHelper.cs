using System;
using System.IO;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Settings
{
    /// <summary>
    /// Where the program keeps its per-user files.
    /// </summary>
    public static class ConfigurationHelper
    {
        /// <summary>
        /// The program's folder (named after its product) in the user's application-data folder.
        /// </summary>
        public static string GetUserAppConfigurationDirectory()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName);
        }
    }
}
