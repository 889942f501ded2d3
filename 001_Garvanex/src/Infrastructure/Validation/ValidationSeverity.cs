namespace Garvanex.Infrastructure.Validation
{
    /// <summary>
    /// How grave a broken validation rule is. Error is the default; only Error and Critical make the
    /// state invalid.
    /// </summary>
    public enum ValidationSeverity
    {
        Error,
        Warning,
        Information,
        Critical,
    }

    public static class ValidationSeverityExtensions
    {
        /// <summary>
        /// Whether a broken rule of this severity makes the state invalid.
        /// </summary>
        public static bool IsInvalid(this ValidationSeverity severity)
        {
            return severity == ValidationSeverity.Error || severity == ValidationSeverity.Critical;
        }
    }
}
