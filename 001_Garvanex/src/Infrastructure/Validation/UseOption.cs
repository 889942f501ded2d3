namespace Garvanex.Infrastructure.Validation
{
    /// <summary>
    /// Whether an object's related resource (an event's source, an action's target) is used, and
    /// whether it must be set.
    /// </summary>
    public enum UseOption
    {
        /// <summary>
        /// The resource is not used: it stays 0 whatever is assigned.
        /// </summary>
        Never,

        /// <summary>
        /// The resource may be set or left 0.
        /// </summary>
        Optional,

        /// <summary>
        /// The resource must be set (non-zero).
        /// </summary>
        Required
    }
}
