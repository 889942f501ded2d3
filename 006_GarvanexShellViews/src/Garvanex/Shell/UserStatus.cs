using Garvanex.Data;

namespace Garvanex.Shell
{
    /// <summary>
    /// Whether a user account can log in, as the users table shows it with its icon.
    /// </summary>
    public enum UserStatus
    {
        [ImageType(ImageType.Normal)]
        Available,

        [ImageType(ImageType.Disconnected)]
        Disabled,

        /// <summary>
        /// Disabled by the directory service the account comes from.
        /// </summary>
        [ImageType(ImageType.ExternalUser)]
        DisabledByExternalProvider,
    }
}
