namespace Garvanex.Infrastructure.Validation
{
    /// <summary>
    /// Whether an editor's optional field (an action's target, an event's source) is used, and
    /// how it must be filled.
    /// </summary>
    public enum UseOption
    {
        /// <summary>
        /// The field is not used; it stays empty.
        /// </summary>
        Never,

        /// <summary>
        /// The field may be left empty.
        /// </summary>
        Optional,

        /// <summary>
        /// The field must be filled.
        /// </summary>
        Required,

        /// <summary>
        /// The field may hold only a server.
        /// </summary>
        OnlyServer,
    }
}
