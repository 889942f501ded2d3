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
    }
}
