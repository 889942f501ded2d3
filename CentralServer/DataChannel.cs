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
    }
}
