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
    }
}
