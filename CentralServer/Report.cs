using System;

namespace CentralServer
{
    /// <summary>
    /// A report the servers compose and send.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Report)]
    public class Report : Resource
    {
    }
}
