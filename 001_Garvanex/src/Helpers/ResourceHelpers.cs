/*
 * Maps each resource kind to the icon it is shown with, as an extension on IResource. Several
 * kinds share an icon: each access-control door, output, partition and zone kind uses the same
 * icon as the plain kind of that name, and Maps and ImageMap both use the map icon.
 */
using CentralServer;

namespace Garvanex.Helpers
{
    /// <summary>
    /// How the server's resources are shown.
    /// </summary>
    public static class ResourceHelpers
    {
        /// <summary>
        /// The icon of a resource's kind; a kind without its own icon gets the generic resource icon.
        /// </summary>
        public static ImageType GetImageType(this IResource resource)
        {
            // A null resource throws here, since Type is read without a check.
            switch (resource.Type)
            {
                case ResourceType.Server:
                    return ImageType.Server;
                // A cluster station is drawn with the failover server icon rather than the plain
                // server one.
                case ResourceType.ClusterStation:
                    return ImageType.FailoverServer;
                case ResourceType.Folder:
                    return ImageType.Folder;
                case ResourceType.User:
                    return ImageType.User;
                case ResourceType.UserGroup:
                    return ImageType.UserGroup;
                case ResourceType.Event:
                    return ImageType.Event;
                case ResourceType.Action:
                    return ImageType.Action;
                case ResourceType.Device:
                    return ImageType.Device;
                case ResourceType.DataChannel:
                    return ImageType.DataChannel;
                case ResourceType.ExternalService:
                    return ImageType.ExternalService;
                case ResourceType.ExternalServicesGroup:
                    return ImageType.ExternalServiceGroup;
                // Two kinds of map share the one map icon, while GeoMap has its own below.
                case ResourceType.Maps:
                case ResourceType.ImageMap:
                    return ImageType.Map;
                case ResourceType.GeoMap:
                    return ImageType.GeoMap;
                case ResourceType.AccessControl:
                    return ImageType.AccessControl;
                // The access-control system gets the configuration icon, not the AccessControl one
                // above.
                case ResourceType.AccessControlSystem:
                    return ImageType.AccessControlConfig;
                case ResourceType.AccessControlDoor:
                case ResourceType.Door:
                    return ImageType.Door;
                case ResourceType.AccessControlOutput:
                case ResourceType.Output:
                    return ImageType.SecurityOutput;
                case ResourceType.AccessControlPartition:
                case ResourceType.Partition:
                    return ImageType.SecurityPartition;
                case ResourceType.AccessControlZone:
                case ResourceType.Zone:
                    return ImageType.SecurityZone;
                default:
                    return ImageType.Resource;
            }
        }
    }
}
