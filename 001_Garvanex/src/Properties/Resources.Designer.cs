// Typed access to the texts in Resources.resx.
namespace Garvanex.Properties
{
    using System.Globalization;
    using System.Resources;

    public class Resources
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("Garvanex.Properties.Resources", typeof(Resources).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat => ResourceManager.GetString(nameof(GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat), Culture);
        public static string GenericValidation_NotValidHost_ErrorFormat => ResourceManager.GetString(nameof(GenericValidation_NotValidHost_ErrorFormat), Culture);
        public static string LoginViewModel_Caption => ResourceManager.GetString(nameof(LoginViewModel_Caption), Culture);
        public static string Strings_ChangedCaptionFormat => ResourceManager.GetString(nameof(Strings_ChangedCaptionFormat), Culture);
        public static string DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Filter_All_Files => ResourceManager.GetString(nameof(DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Filter_All_Files), Culture);
    }
}
