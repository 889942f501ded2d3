// Stands in for the central server (it commands cameras and can't be had here): the objects a new server starts with.
using System;
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Data
{
    /// <summary>
    /// What every stand-in server holds when it starts: the built-in central server, the system
    /// and default folders, the anonymous user, the policies, one administrator and the device
    /// model catalog of its drivers.
    /// </summary>
    internal static class SeedData
    {
        /// <summary>
        /// The administrator's login name.
        /// </summary>
        public const string AdminUserName = "admin";

        /// <summary>
        /// The administrator's password.
        /// </summary>
        public const string AdminPassword = "garvanex";

        /// <summary>
        /// The catalog's one camera model: any ONVIF camera, driven by the server's ONVIF driver.
        /// </summary>
        private const int OnvifCameraModelId = 12;

        public static void Seed(InMemoryServer server)
        {
            server.AddSystemObject(new Server
            {
                Id = SystemId.BuiltInCentralServerId,
                Title = "Central server",
                FolderId = SystemId.SystemFolderId,
                Key = Guid.NewGuid().ToString(),
                Roles = ServerRoles.CentralServer | ServerRoles.Local,
                NtpServerMode = Server.NtpMode.Disabled,
            }, DatabaseType.Configuration);
            server.AddSystemObject(new Folder { Id = SystemId.SystemFolderId, Title = "System" }, DatabaseType.Configuration);
            server.AddSystemObject(new Folder { Id = SystemId.DefaultFolderId, Title = "Default", FolderId = SystemId.SystemFolderId }, DatabaseType.Configuration);
            server.AddSystemObject(new User { Id = SystemId.AnonymousUserId, Title = "anonymous", FolderId = SystemId.SystemFolderId }, DatabaseType.Configuration);
            server.AddSystemObject(new Policies
            {
                Id = SystemId.PoliciesId,
                IsFoldersAllowed = true,
                DefaultFolderId = SystemId.DefaultFolderId,
            }, DatabaseType.Configuration);

            // The device model catalog: the server's own replication models and a generic ONVIF
            // camera, which carries the ONVIF feature (its defaults are the driver's).
            server.AddSystemObject(new DeviceModelWrapper(BuiltInDeviceModels.Replication) { Title = "Replication", ChannelCount = 1 }, DatabaseType.Configuration);
            server.AddSystemObject(new DeviceModelWrapper(BuiltInDeviceModels.FileBasedReplication)
            {
                Title = "File-based replication",
                ChannelCount = 1,
                Capabilities = DeviceModelCapabilities.FileBased,
            }, DatabaseType.Configuration);
            var onvifCamera = new DeviceModelWrapper(OnvifCameraModelId) { Title = "ONVIF camera", ChannelCount = 1, Capabilities = DeviceModelCapabilities.ManagedDevice };
            onvifCamera.DataDictionary.Add(DeviceModelFeature.DeviceOnvif, "{}");
            server.AddSystemObject(onvifCamera, DatabaseType.Configuration);

            server.Update(new UpdateRequest
            {
                UpdateRequestObjects =
                {
                    new UpdateRequestObject(RequestOperationType.Add, new User
                    {
                        Id = -1,
                        Title = AdminUserName,
                        FullName = "Administrator",
                        UserType = UserTypeManaged.Administrator,
                        Enabled = true,
                        FolderId = SystemId.DefaultFolderId,
                        Password = AdminPassword,
                    }),
                },
            }, null);

            // The stand-in sets no bookmark limit of its own: a server may keep up to int.MaxValue.
            // Each severity starts with a colour of its own.
            var policies = server.GetObjects(new[] { CSObjectTypes.Policies }, DatabaseType.Configuration).GetCsObjects<Policies>().Single();
            var bookmarkPolicy = new ServerBookmarkPolicy { LimitMaxRecordsToHold = int.MaxValue };
            bookmarkPolicy.SeverityColors[Severity.Low] = System.Drawing.Color.Green;
            bookmarkPolicy.SeverityColors[Severity.Medium] = System.Drawing.Color.Orange;
            bookmarkPolicy.SeverityColors[Severity.High] = System.Drawing.Color.Red;
            policies.SetBookmarkPolicy(bookmarkPolicy);
            server.AddSystemObject(policies, DatabaseType.Configuration);

            // The directory service the server reaches holds the two groups of a plain domain.
            server.AddExternalUserGroup(new ExternalUserGroup { FullName = "CN=Administrators,CN=Builtin,DC=garvanex,DC=local" });
            server.AddExternalUserGroup(new ExternalUserGroup { FullName = "CN=Users,CN=Builtin,DC=garvanex,DC=local" });
        }
    }
}
