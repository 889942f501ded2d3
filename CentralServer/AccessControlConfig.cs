using System;

namespace CentralServer
{
    /// <summary>
    /// The connection to an access control system whose doors, zones and outputs the server uses.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.AccessControlConfig)]
    public class AccessControlConfig : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.AccessControlSystem; }
        }
    }
}
