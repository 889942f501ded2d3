using System;

namespace CentralServer
{
    /// <summary>
    /// A permission granted to a recipient on a resource for a period.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ScheduledPermission)]
    public class ScheduledPermission : Resource
    {
    }
}
