namespace CentralServer
{
    /// <summary>
    /// The kind of server installed on a machine.
    /// </summary>
    public enum ProductTypes
    {
        /// <summary>
        /// No server is installed.
        /// </summary>
        None,
        Monitor,
        Recording,
    }
}
