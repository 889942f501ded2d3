using System.Collections.Generic;

namespace Garvanex.Infrastructure.Validation
{
    /// <summary>
    /// Holds validation rules and runs them.
    /// </summary>
    public class Validator
    {
        private readonly List<ValidationRule> _rules = new List<ValidationRule>();

        public void AddRule(ValidationRule rule)
        {
            _rules.Add(rule);
        }

        /// <summary>
        /// Returns false when the rule was not held.
        /// </summary>
        public bool RemoveRule(ValidationRule rule)
        {
            return _rules.Remove(rule);
        }

        /// <summary>
        /// Runs every rule on the object, or only the property's rules when a name is given.
        /// </summary>
        public ValidationResult Validate(object target, string propertyName = null)
        {
            var result = new ValidationResult();
            foreach (var rule in _rules)
            {
                if (propertyName != null && rule.PropertyName != propertyName)
                {
                    continue;
                }
                if (!rule.ValidationFunction(target))
                {
                    result.ValidationErrors.Add(new ValidationError(rule, rule.MessageFunction(target)));
                }
            }
            return result;
        }
    }
}
