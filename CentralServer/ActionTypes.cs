using System;

namespace CentralServer
{
    /// <summary>
    /// The kinds of action the server runs when a rule fires.
    /// </summary>
    public enum ActionTypes
    {
        /// <summary>
        /// No type chosen yet, or a type this client does not know.
        /// </summary>
        UnknownAction = 0,
        [ItemCategory(ActionCategory.Logging)]
        WriteToApplicationLogAction,
        [ItemCategory(ActionCategory.Logging)]
        WriteToAuditLogAction,
        [ItemCategory(ActionCategory.Video)]
        ActivateRecordingProfileAction,
        [ItemCategory(ActionCategory.Video)]
        ActivateSubstreamRecordingProfileAction,
        [ItemCategory(ActionCategory.Notification)]
        SendMailAction,
        [ItemCategory(ActionCategory.Notification)]
        SendMailAndSnapshotAction,
        [ItemCategory(ActionCategory.Notification)]
        SendSmsAction,
        [ItemCategory(ActionCategory.Integration)]
        RunProgramAction,
        [ItemCategory(ActionCategory.Video)]
        ActivatePtzPresetAction,
        [ItemCategory(ActionCategory.Video)]
        ActivatePtzTourAction,
        [ItemCategory(ActionCategory.Device)]
        ControlDigitalOutputAction,
        [ItemCategory(ActionCategory.Notification)]
        PopupObjectAction,
        [ItemCategory(ActionCategory.Notification)]
        HighlightOnMapAction,
        [ItemCategory(ActionCategory.Integration)]
        SendHttpRequestAction,
        [ItemCategory(ActionCategory.Integration)]
        SnmpTrapAction,
        [ItemCategory(ActionCategory.Video)]
        CreateBookmarkAction,
        [ItemCategory(ActionCategory.Notification)]
        SendEventToClientAction,
        [ItemCategory(ActionCategory.Integration)]
        ExternalServiceAction,
        [ItemCategory(ActionCategory.Video)]
        ExportSnapshotAction,
        [ItemCategory(ActionCategory.Device)]
        StartAudioOutputAction,
        [ItemCategory(ActionCategory.Device)]
        StopAudioOutputAction,
        [ItemCategory(ActionCategory.AccessControl)]
        BolidOrionAction,
        [ItemCategory(ActionCategory.AccessControl)]
        ManageAccessControlDoorAction,
        [ItemCategory(ActionCategory.Integration)]
        OpcClientAction,
        [ItemCategory(ActionCategory.Video)]
        ChannelAction,
        [ItemCategory(ActionCategory.Integration)]
        MqttClientAction,
        [ItemCategory(ActionCategory.Integration)]
        ModbusClientAction,
        [ItemCategory(ActionCategory.AccessControl)]
        AccessControlAction,
        [ItemCategory(ActionCategory.AccessControl)]
        ManageAccessControlPartitionAction,
        [ItemCategory(ActionCategory.AccessControl)]
        ManageAccessControlZoneAction,
        [ItemCategory(ActionCategory.AccessControl)]
        ManageAccessControlOutputAction,
        /// <summary>
        /// Records the target channel; it has no page of its own and opens on the default page.
        /// </summary>
        [ItemCategory(ActionCategory.Video)]
        Record,
    }

    /// <summary>
    /// The groups in which the action type picker lists the action types.
    /// </summary>
    public enum ActionCategory
    {
        Logging,
        Notification,
        Video,
        Device,
        Integration,
        AccessControl,
    }

    /// <summary>
    /// The group a value of a type enum is listed under in a picker.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ItemCategoryAttribute : Attribute
    {
        public ItemCategoryAttribute(object category)
        {
            Category = category;
        }

        public object Category { get; }
    }
}
