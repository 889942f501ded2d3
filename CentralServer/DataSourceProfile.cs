using System;

namespace CentralServer
{
    /// <summary>
    /// How the text of data sources is read into records, and the time-series database the records
    /// are kept in.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.DataSourceProfile)]
    public class DataSourceProfile : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.DataSourceProfile; }
        }

        /// <summary>
        /// The time-series database the records go to; 0 while none is chosen.
        /// </summary>
        public int DatabaseId { get; set; }
    }
}
