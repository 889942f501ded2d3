using System;

namespace Garvanex.Infrastructure.Validation
{
    /// <summary>
    /// A check of an object's state: when ValidationFunction returns false, the rule is broken and
    /// MessageFunction tells why. An empty PropertyName marks a rule of the whole object.
    /// </summary>
    public class ValidationRule
    {
        public object Source { get; set; }

        public string PropertyName { get; set; }

        public Func<object, bool> ValidationFunction { get; set; }

        public Func<object, string> MessageFunction { get; set; }

        public ValidationSeverity Severity { get; set; }
    }

    /// <summary>
    /// A broken rule: which object and property, the message shown, and how grave it is.
    /// </summary>
    public class ValidationError
    {
        public ValidationError(ValidationRule rule, string message)
        {
            Source = rule.Source;
            PropertyName = rule.PropertyName;
            Severity = rule.Severity;
            Message = message;
        }

        public object Source { get; }

        public string PropertyName { get; }

        public ValidationSeverity Severity { get; }

        public string Message { get; set; }
    }
}
