using System;

namespace CentralServer
{
    /// <summary>
    /// A channel of a data source whose records are kept on a server.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.DataChannel)]
    public class DataChannel : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.DataChannel; }
        }

        /// <summary>
        /// The data source (a <see cref="DataSource"/>) the channel takes its data from.
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// The id of the data within the data source's messages.
        /// </summary>
        public string DataId { get; set; }

        /// <summary>
        /// The channel's own id, given when it is made.
        /// </summary>
        public Guid SourceGuid { get; set; }

        /// <summary>
        /// The recording configuration of the channel's data.
        /// </summary>
        public int RecordingGroupId { get; set; }

        /// <summary>
        /// The storage the channel's data is recorded to.
        /// </summary>
        public int MainStorageId { get; set; }

        /// <summary>
        /// The server that records the channel.
        /// </summary>
        public int ServerId { get; set; }
    }
}
