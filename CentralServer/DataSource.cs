using System;

namespace CentralServer
{
    /// <summary>
    /// A source of text data (cash registers, access readers and the like) whose records are kept.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.DataSource)]
    public class DataSource : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.DataSource; }
        }

        /// <summary>
        /// The server that reads the data source.
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// The profile that reads the source's text into records; 0 while none is chosen.
        /// </summary>
        public int DataSourceProfileId { get; set; }

        /// <summary>
        /// The serial port the server reads a serial data source through; null for a source of
        /// another kind.
        /// </summary>
        public Data.DataSourceComPortConfig ComPortConfig { get; set; }
    }
}
