namespace Garvanex.Shell.Views.Common.ExternalDatabases
{
    /// <summary>
    /// The kind of database an external database connection reaches.
    /// </summary>
    public enum DatabaseType
    {
        /// <summary>
        /// No connection is set up yet.
        /// </summary>
        Undefined,
    }
}
