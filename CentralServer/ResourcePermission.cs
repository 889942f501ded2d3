using System;

namespace CentralServer
{
    /// <summary>
    /// The permissions a recipient (a user or user group) holds on one resource.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ResourcePermission)]
    public class ResourcePermission : CSObject
    {
        public int RecipientId { get; set; }

        public int ResourceId { get; set; }

        public UserPermissions Permissions { get; set; }
    }
}
