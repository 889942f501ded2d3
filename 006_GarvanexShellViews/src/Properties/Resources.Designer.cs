// Typed access to the texts in Resources.resx.
namespace Garvanex.Shell.Properties
{
    using System.Globalization;
    using System.Resources;

    public class Resources
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("Garvanex.Shell.Properties.Resources", typeof(Resources).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string Caption_OK => ResourceManager.GetString(nameof(Caption_OK), Culture);
        public static string Caption_Cancel => ResourceManager.GetString(nameof(Caption_Cancel), Culture);
        public static string LoginView1_Server_Caption => ResourceManager.GetString(nameof(LoginView1_Server_Caption), Culture);
        public static string LoginView1_Server_Description => ResourceManager.GetString(nameof(LoginView1_Server_Description), Culture);
        public static string LoginView1_User_Caption => ResourceManager.GetString(nameof(LoginView1_User_Caption), Culture);
        public static string LoginView1_Password_Caption => ResourceManager.GetString(nameof(LoginView1_Password_Caption), Culture);
    }
}
