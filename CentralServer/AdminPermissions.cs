/*
 * Defines the administrator permission flags, one bit each from bit 0 to bit 28. Any set of them
 * combines with bitwise OR into one int, and a single permission is tested with a mask or HasFlag.
 */
using System;

namespace CentralServer
{
    /// <summary>
    /// What an administrator may manage or view; a user's permissions combine these flags.
    /// </summary>
    [Flags]
    public enum AdminPermissions
    {
        /// <summary>
        /// None is zero, the value for a user with no flags. For example, ManageUsers combined with
        /// ViewAuditJournal is 8388608 + 134217728 = 142606336.
        /// </summary>
        None = 0,
        ManageAccessControl = 1 << 0,
        ManageChannels = 1 << 1,
        ManageDataSources = 1 << 2,
        ManageDevices = 1 << 3,
        ManageEventRuleSetting = 1 << 4,
        ManageEventSchedules = 1 << 5,
        ManageExternalServices = 1 << 6,
        ManageGsmModems = 1 << 7,
        ManageLayoutTemplates = 1 << 8,
        ManageLayouts = 1 << 9,
        ManageMailServers = 1 << 10,
        ManageMaps = 1 << 11,
        ManageModbusClients = 1 << 12,
        ManageMqttClients = 1 << 13,
        ManageNetworks = 1 << 14,
        ManageOnvifServers = 1 << 15,
        ManageQuickAccesRecords = 1 << 16,
        ManageRecording = 1 << 17,
        ManageReports = 1 << 18,
        ManageRoles = 1 << 19,
        ManageServers = 1 << 20,
        ManageSharedChannel = 1 << 21,
        ManageUserButtons = 1 << 22,
        ManageUsers = 1 << 23,
        ManageVideowalls = 1 << 24,
        ManageVisualGroups = 1 << 25,
        ManageWebPages = 1 << 26,
        ViewAuditJournal = 1 << 27,
        ViewServersWorkload = 1 << 28,
    }
}
