// Typed access to the texts in Resources.resx.
namespace Garvanex.Migration.Properties
{
    using System.Globalization;
    using System.Resources;

    public class Resources
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("Garvanex.Migration.Properties.Resources", typeof(Resources).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string MigrationContext_GetMessages_Add_Format => ResourceManager.GetString(nameof(MigrationContext_GetMessages_Add_Format), Culture);
        public static string MigrationViewModel_ApplyChanges_Message_Format => ResourceManager.GetString(nameof(MigrationViewModel_ApplyChanges_Message_Format), Culture);
        public static string MigrationViewModel_ApplyChanges_Proceed_Caption => ResourceManager.GetString(nameof(MigrationViewModel_ApplyChanges_Proceed_Caption), Culture);
        public static string MigrationViewModel_ApplyChanges_Proceed_Question => ResourceManager.GetString(nameof(MigrationViewModel_ApplyChanges_Proceed_Question), Culture);
        public static string Tools_ImportConfigurationFromXml_Failed => ResourceManager.GetString(nameof(Tools_ImportConfigurationFromXml_Failed), Culture);
        public static string Tools_ImportConfigurationFromXml_Incorrect_file => ResourceManager.GetString(nameof(Tools_ImportConfigurationFromXml_Incorrect_file), Culture);
    }
}
