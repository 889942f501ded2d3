namespace Garvanex.Controls.Editors.CustomLookupEdit
{
    /// <summary>
    /// The kinds of data source (an outside system that sends text to a channel). Unknown is the
    /// kind of a source the client does not know; it is never offered.
    /// </summary>
    public enum DataSourceTypes
    {
        Unknown,
        /// <summary>
        /// A source a server reads through a serial port (<c>DataSourceComPortConfig</c>).
        /// </summary>
        ComPort,
    }
}
