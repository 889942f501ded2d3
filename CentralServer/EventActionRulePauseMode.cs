namespace CentralServer
{
    /// <summary>
    /// How a rule's pause runs when its event comes again during the pause.
    /// </summary>
    public enum EventActionRulePauseMode
    {
        /// <summary>
        /// Each event during the pause starts the pause again.
        /// </summary>
        Resettable = 0,

        /// <summary>
        /// The pause runs its time from the first event; later events do not lengthen it.
        /// </summary>
        NonResettable = 1,
    }
}
