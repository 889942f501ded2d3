using DevExpress.XtraEditors.DXErrorProvider;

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
        /// The kind of mark an editor shows for an error of this severity.
        /// </summary>
        public static ErrorType ToErrorType(this ValidationSeverity severity)
        {
            switch (severity)
            {
                case ValidationSeverity.Warning:
                    return ErrorType.Warning;
                case ValidationSeverity.Information:
                    return ErrorType.Information;
                case ValidationSeverity.Critical:
                    return ErrorType.Critical;
                default:
                    return ErrorType.Default;
            }
        }

        /// <summary>
        /// Whether a broken rule of this severity makes the state invalid.
        /// </summary>
        public static bool IsInvalid(this ValidationSeverity severity)
        {
            return severity == ValidationSeverity.Error || severity == ValidationSeverity.Critical;
        }
    }
}
