namespace Quanelin.DomainResources.AccessControls.Localization
{
    /// <summary>
    /// Display texts of what access control systems report.
    /// </summary>
    public static class AccessControlsLocalization
    {
        /// <summary>
        /// The text shown for a status: the title the system gave it, else its token.
        /// </summary>
        public static string GetStatusTitle(string token, string title)
        {
            return string.IsNullOrWhiteSpace(title) ? token : title;
        }
    }
}
