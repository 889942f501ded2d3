// Stands in for the time-series database library's field data types (the one the client names).
namespace VMSTimeSeriesDatabases.Serialization
{
    /// <summary>
    /// The data type of a field of a time-series database's schema.
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// A field that holds a list of values.
        /// </summary>
        List,
    }
}
