namespace Garvanex.Views.Passwords
{
    /// <summary>
    /// The security rules passwords must follow.
    /// </summary>
    public class CyberSecuritySettings
    {
        /// <summary>
        /// The fewest characters a password may have.
        /// </summary>
        public int MinimumPasswordLength { get; set; } = 8;
    }
}
