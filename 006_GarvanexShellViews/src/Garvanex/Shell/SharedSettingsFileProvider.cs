/*
 * Settings provider that sets its base class's Filename to shared.user.config inside the directory
 * from ConfigurationHelper.GetUserAppConfigurationDirectory, and resolves that path once, when the
 * provider is constructed.
 */
using System.IO;

using Garvanex.Infrastructure.Settings;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell
{
    public class SharedSettingsFileProvider : CustomLocalFileSettingsProvider
    {
        public SharedSettingsFileProvider()
        {
            Filename = GetConfigurationPath();
        }

        private static string GetConfigurationPath()
        {
            string directory = ConfigurationHelper.GetUserAppConfigurationDirectory();
            const string filename = "shared.user.config";
            string fullPath = Path.Combine(directory, filename);

            return fullPath;
        }
    }
}
