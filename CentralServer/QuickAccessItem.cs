using System;

namespace CentralServer
{
    /// <summary>
    /// A quick-access record: a resource put within one click of the operators.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.QuickAccessItem)]
    public class QuickAccessItem : Resource
    {
        /// <summary>
        /// The resource the record puts within reach; its title is the short id operators type.
        /// </summary>
        public int ResourceId { get; set; }
    }
}
