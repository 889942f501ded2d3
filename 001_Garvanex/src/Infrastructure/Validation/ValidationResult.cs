using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Infrastructure.Validation
{
    /// <summary>
    /// The broken rules of one validation. The state is valid while none of them is an error.
    /// </summary>
    public class ValidationResult
    {
        public IList<ValidationError> ValidationErrors { get; } = new List<ValidationError>();

        public bool IsValid => !ValidationErrors.Any(e => e.Severity.IsInvalid());

        /// <summary>
        /// The gravest broken rule of the property, or null when it has none.
        /// </summary>
        public ValidationError GetError(string propertyName)
        {
            return ValidationErrors
                .Where(e => e.PropertyName == propertyName)
                .OrderBy(e => e.Severity.IsInvalid() ? 0 : 1)
                .FirstOrDefault();
        }
    }
}
