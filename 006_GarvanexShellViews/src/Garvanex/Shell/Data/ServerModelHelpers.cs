using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;

namespace Garvanex.Shell.Data
{
    /// <summary>
    /// What the client knows of each object type: its icon and class, and how it joins groups.
    /// </summary>
    public class CsObjectInfo
    {
        public CsObjectInfo(CSObjectTypes csObjectType, ImageType imageType, string newItemCommandTitle = null, bool isConfigDb = true)
        {
            CsObjectType = csObjectType;
            ImageType = imageType;
            // A type with no text of its own is created by "New" and its name, in words.
            NewItemCommandTitle = newItemCommandTitle ?? string.Format(Resources.ServerModelHelpers_CsObjectInfos_New_Format,
                System.Text.RegularExpressions.Regex.Replace(Garvanex.Data.Localization.Utils.GetDisplayName(csObjectType), "(?<=[a-z])(?=[A-Z])", " "));
            IsConfigDb = isConfigDb;
        }

        /// <summary>
        /// The text of the action that creates an object of the type.
        /// </summary>
        public string NewItemCommandTitle { get; }

        public CSObjectTypes CsObjectType { get; }

        public ImageType ImageType { get; }

        public bool IsConfigDb { get; }

        /// <summary>
        /// The model class of the type, or null when the model has none yet.
        /// </summary>
        public Type Type => CSObject.GetClass(CsObjectType);
    }

    public static class ServerModelHelpers
    {
        private static readonly Dictionary<CSObjectTypes, CsObjectInfo> Infos = new[]
        {
            new CsObjectInfo(CSObjectTypes.Server, ImageType.Server, Resources.ServerModelHelpers_CsObjectInfos_New_Server),
            new CsObjectInfo(CSObjectTypes.UserFolder, ImageType.Folder, Resources.ServerModelHelpers_CsObjectInfos_New_Folder),
            new CsObjectInfo(CSObjectTypes.User, ImageType.User, Resources.ServerModelHelpers_CsObjectInfos_New_User),
            new CsObjectInfo(CSObjectTypes.UserGroup, ImageType.Users, Resources.ServerModelHelpers_CsObjectInfos_New_UserGroup),
            new CsObjectInfo(CSObjectTypes.UserGroupLdap, ImageType.UserGroupLdap, Resources.ServerModelHelpers_CsObjectInfos_New_UserGroupLdap),
            new CsObjectInfo(CSObjectTypes.ExternalService, ImageType.ExternalService),
            new CsObjectInfo(CSObjectTypes.ExternalServicesGroup, ImageType.ExternalServiceGroup, Resources.ServerModelHelpers_CsObjectInfos_New_ExternalServicesGroup),
            new CsObjectInfo(CSObjectTypes.VAHistoryDatabase, ImageType.ItsDatabase),
            new CsObjectInfo(CSObjectTypes.Maps, ImageType.Map, Resources.ServerModelHelpers_CsObjectInfos_New_Map),
            new CsObjectInfo(CSObjectTypes.BolidOrionConfig, ImageType.None, Resources.ServerModelHelpers_CsObjectInfos_New_BolidOrionConfig),
            new CsObjectInfo(CSObjectTypes.TimeSeriesDatabase, ImageType.Database, Resources.ServerModelHelpers_CsObjectInfos_New_TimeSeriesDatabase),
        }.ToDictionary(x => x.CsObjectType);

        /// <summary>
        /// The group type each member type can join.
        /// </summary>
        private static readonly Dictionary<CSObjectTypes, CSObjectTypes> GroupTypes = new Dictionary<CSObjectTypes, CSObjectTypes>
        {
            { CSObjectTypes.User, CSObjectTypes.UserGroup },
        };

        /// <summary>
        /// The object type of the resources of a kind; a kind with no type of its own gives the
        /// generic resource type.
        /// </summary>
        public static CSObjectTypes ToCSObjectTypes(this ResourceType resourceType)
        {
            switch (resourceType)
            {
                case ResourceType.Server: return CSObjectTypes.Server;
                case ResourceType.Folder: return CSObjectTypes.UserFolder;
                case ResourceType.User: return CSObjectTypes.User;
                case ResourceType.UserGroup: return CSObjectTypes.UserGroup;
                case ResourceType.Event: return CSObjectTypes.Event;
                case ResourceType.Action: return CSObjectTypes.Action;
                case ResourceType.Device: return CSObjectTypes.Device;
                case ResourceType.ExternalService: return CSObjectTypes.ExternalService;
                case ResourceType.ExternalServicesGroup: return CSObjectTypes.ExternalServicesGroup;
                default: return CSObjectTypes.NIObjTyp_Resource;
            }
        }

        public static CsObjectInfo GetCsObjectInfo(this CSObjectTypes csObjectType)
        {
            CsObjectInfo info;
            return Infos.TryGetValue(csObjectType, out info) ? info : new CsObjectInfo(csObjectType, ImageType.None);
        }

        public static CsObjectInfo GetCsObjectInfo(this Type type)
        {
            return CSObject.GetObjectType(type).GetCsObjectInfo();
        }

        /// <summary>
        /// The group type an object of this type can be a member of, or null.
        /// </summary>
        public static CSObjectTypes? GetMembershipFunction(this CSObjectTypes csObjectType)
        {
            CSObjectTypes groupType;
            return GroupTypes.TryGetValue(csObjectType, out groupType) ? groupType : (CSObjectTypes?)null;
        }

        /// <summary>
        /// The member type a group of this type holds, or null for a type that is no group.
        /// </summary>
        public static CSObjectTypes? GetMemberFunction(this CSObjectTypes csObjectType)
        {
            var members = GroupTypes.Where(x => x.Value == csObjectType).Select(x => (CSObjectTypes?)x.Key);
            return members.FirstOrDefault();
        }
    
        /// <summary>
        /// The permission verbs a recipient of the first type (user, group) can hold on objects of
        /// the second type.
        /// </summary>
        public static IEnumerable<PermissionDefinition> GetVerbs(this CSObjectTypes recipientType, ResourceType resourceType)
        {
            return GetVerbs(ToResourceType(recipientType), resourceType);
        }

        public static IEnumerable<PermissionDefinition> GetVerbs(this ResourceType recipientType, CSObjectTypes resourceType)
        {
            return GetVerbs(recipientType, ToResourceType(resourceType));
        }

        /// <summary>
        /// The permission verbs a recipient of the first kind can hold on resources of the second;
        /// <see cref="ResourceType.All"/> on either side stands for every kind.
        /// </summary>
        public static IEnumerable<PermissionDefinition> GetVerbs(ResourceType recipientType, ResourceType resourceType)
        {
            if (recipientType != ResourceType.All && !PermissionRecipients.Contains(recipientType))
            {
                return Enumerable.Empty<PermissionDefinition>();
            }

            return Verbs.Where(x => resourceType == ResourceType.All || x.Key == resourceType)
                .SelectMany(x => x.Value)
                .Distinct()
                .Select(x => new PermissionDefinition(x));
        }

        /// <summary>
        /// The kinds of resource that can hold permissions.
        /// </summary>
        private static readonly ResourceType[] PermissionRecipients = { ResourceType.User, ResourceType.UserGroup };

        /// <summary>
        /// The verbs that can be granted on each kind of resource.
        /// </summary>
        private static readonly Dictionary<ResourceType, UserPermissions[]> Verbs = new Dictionary<ResourceType, UserPermissions[]>
        {
            { ResourceType.Channel, new[] { UserPermissions.View, UserPermissions.Control, UserPermissions.ViewArchive, UserPermissions.ExportArchive } },
            { ResourceType.Device, new[] { UserPermissions.View, UserPermissions.Control } },
            { ResourceType.ExternalService, new[] { UserPermissions.View, UserPermissions.Control } },
        };

        /// <summary>
        /// The kind of the resources of an object type, or None for a type that is no resource.
        /// </summary>
        private static ResourceType ToResourceType(CSObjectTypes csObjectType)
        {
            Type type = CSObject.GetClass(csObjectType);
            if (type == null || type.IsAbstract || !typeof(IResource).IsAssignableFrom(type))
            {
                return ResourceType.None;
            }

            return ((IResource)Activator.CreateInstance(type)).Type;
        }

        /// <summary>
        /// Compares the server's objects (and lists of them) by the values of their public
        /// properties, as the pages compare what they loaded with what the user edited.
        /// </summary>
        public static readonly Garvanex.Infrastructure.Utililities.EqualityComparer Comparer = new Garvanex.Infrastructure.Utililities.EqualityComparer();

        /// <summary>
        /// The name of a resource in tables and pickers: its title; a rule, which has none, is
        /// named as the rules wizard names it, an untitled scheduled permission by its recipient,
        /// resource and period.
        /// </summary>
        public static string GetTitle(this IResource resource)
        {
            if (resource is EventActionRule rule)
            {
                return CsObjectHelpers.GetRuleDisplayString(rule);
            }

            var permission = resource as ScheduledPermission;
            if (!string.IsNullOrEmpty(resource.Title) || permission == null)
            {
                return resource.Title;
            }

            var reader = Globals.CurrentSession.DataReader;
            return string.Format(Resources.ServerModelHelpers_ScheduledPermission_Title_Format,
                reader.GetCachedItem<Resource>(permission.RecipientId)?.Title, reader.GetCachedItem<Resource>(permission.ResourceId)?.Title,
                permission.StartTime.FromServerToUiTime(), permission.EndTime.FromServerToUiTime());
        }

        /// <summary>
        /// The description of the object type the resources of this type are.
        /// </summary>
        public static CsObjectInfo GetCsObjectInfo(this ResourceType resourceType)
        {
            return resourceType.ToCSObjectTypes().GetCsObjectInfo();
        }
    }
}
