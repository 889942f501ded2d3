/*
 * Turns audit records into display text by pairing each stored slot of a record with a
 * resource-string label and a formatting rule chosen by the record's event. FormatNames and
 * FormatValues both start from the field metadata that AuditEventHelpers.GetEventInfo returns for
 * the record's EventId, keyed by AuditRecordFieldType. The first copies each field's label. The
 * second reads each raw slot with AuditEventHelpers.GetValue and passes it to the caller's
 * IFormatterHelper, along with that field's format and value type. The static FillFormat method is
 * a per-event table of slots and the FieldFormat each is shown with, because generic slots such as
 * Text1 or Number1 hold different things for different events. The private FieldFormatType class
 * holds the shared FieldFormat instances: a resource label, a FormatType and, for enum-like
 * values, a CLR type.
 */
using System.Collections.Generic;
using System.Linq;

using AuditData;
using CentralServer;
using CentralServer.Audit;

namespace Garvanex.Data.AuditRecords
{
    /// <summary>
    /// Helper for converting audit records to string values
    /// </summary>
    public class AuditRecordFormatter : IAuditRecordFormatter
    {
        /// <summary>
        /// Default formatter instance
        /// </summary>
        public static readonly IAuditRecordFormatter Default = new AuditRecordFormatter();

        /// <summary>
        /// Format the field names of an event instance
        /// </summary>
        /// <param name="auditRecord">Audit record event instance</param>
        /// <returns>Dictionary of field type and formatted text</returns>
        public IDictionary<AuditRecordFieldType, string> FormatNames(AuditRecord auditRecord)
        {
            // The result has one entry per metadata field, mapping each slot to its label text. It
            // depends only on EventId, since no stored value of the record is read. A null
            // auditRecord throws NullReferenceException on the EventId access. ToDictionary throws
            // ArgumentException if the metadata yields one slot twice.
            return AuditEventHelpers.GetEventInfo(auditRecord.EventId)
                .Fields.ToDictionary(x => x.Key, x => x.Value.FieldName);
        }

        /// <summary>
        /// Format the field values of an event instance record
        /// </summary>
        /// <param name="auditRecord">Audit record event instance</param>
        /// <param name="helper">Helper for format data</param>
        /// <returns>Dictionary of field type and formatted text</returns>
        public IDictionary<AuditRecordFieldType, string> FormatValues(
            AuditRecord auditRecord, IFormatterHelper helper)
        {
            // The dictionary is built eagerly. For each metadata field, GetValue pulls the raw
            // slot from the record, and helper.FormatValue turns it into text using that field's
            // FormatType and ValueType. Both methods key their results by the same Fields of the
            // same EventId, so the names and values can be joined by key. If the event has no
            // fields, an empty dictionary comes back and helper is never called, so a null helper
            // fails only once a field exists. Any exception from GetValue or FormatValue aborts
            // the whole call with no partial result.
            return AuditEventHelpers.GetEventInfo(auditRecord.EventId)
                .Fields.ToDictionary(x => x.Key, x => helper.FormatValue(
                    AuditEventHelpers.GetValue(auditRecord, x.Key),
                    x.Value.FormatType, x.Value.ValueType));
        }

        /// <summary>
        /// Fill event field format information dictionary
        /// </summary>
        /// <param name="eventType">Event type</param>
        /// <param name="format">Event field format dictionary</param>
        public static void FillFormat(EventType eventType,
            IDictionary<AuditRecordFieldType, FieldFormat> format)
        {
            // Each case only adds entries and never checks or clears format first. IDictionary.Add
            // throws ArgumentException on an existing key, so the caller must pass a dictionary
            // without these keys, and a second call on the same dictionary fails at its first
            // repeated slot. Within every case each AuditRecordFieldType appears at most once. A
            // null format throws on the first Add, except for events in the empty case, which add
            // nothing.
            switch (eventType)
            {
                // Connection-level events with no resource record the subject user plus the
                // session block of RemoteAddress, ConnectionType and ConnectionId, which most
                // client-side cases below also end with. This case adds five entries. UserId uses
                // the ResourceId format, ConnectionType the Enum format over UserConnectionTypes,
                // and the other three plain Default text.
                case EventType.ClientLogout:
                case EventType.PingUser:
                case EventType.UploadMultimediaHyperlink:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // This is the logout layout plus Date1, shown with the Date format under the
                // StartTime label, for six entries. Date1 reads as a start time only for this
                // event; the same slot carries other meanings elsewhere in the switch.
                case EventType.ClientLogin:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.StartTime);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Camera play start and stop, in all three numbered variants, put the channel in
                // the first resource pair. ResourceId1 goes through ChannelId with the ResourceId
                // format, and ResourceTitle1 through ChannelTitle as Default text. Adding a
                // further variant to this list gives it the same seven entries.
                case EventType.CameraPlayStart:
                case EventType.CameraPlayStop:
                case EventType.CameraPlayStart2:
                case EventType.CameraPlayStop2:
                case EventType.CameraPlayStart3:
                case EventType.CameraPlayStop3:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Ping has no UserId. It stores its outcome in Result under ReasonCode, which
                // reuses the Reason label but uses the Error format. ClientDisconnected, further
                // down, keeps its reason as free Default text in Text1 instead.
                case EventType.Ping:
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ReasonCode);
                    break;

                // RdpPull names the target server in pair 1 and keeps a version string in Text1.
                // It records RemoteAddress but neither ConnectionType nor ConnectionId, for six
                // entries.
                case EventType.RdpPull:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.TargetServerId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.TargetServerTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.Version);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    break;

                // Bookmark add and delete at this level record only a session number in Number1,
                // as Default text under SessionId, and the remote address.
                // ConnectSlaveServerClearCacheMessage below uses the same two-entry layout.
                case EventType.BookmarkAdd:
                case EventType.BookmarkDelete:
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.SessionId);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    break;

                // Failover start and stop fill both resource pairs. Pair 1 carries the
                // TargetServer labels and pair 2 the FailoverServer labels, each id with the
                // ResourceId format. Date1 is shown with the Date format under Time. No user or
                // session fields are added, so five entries result.
                case EventType.StartFailover:
                case EventType.StopFailover:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.TargetServerId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.TargetServerTitle);
                    format.Add(
                        AuditRecordFieldType.ResourceId2, FieldFormatType.FailoverServerId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle2, FieldFormatType.FailoverServerTitle
                    );
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.Time);
                    break;

                // Reboot and its cancellation keep a free-text reason in Text1 and RestartTime in
                // Date1 with the Date format. These are their only two entries.
                case EventType.Reboot:
                case EventType.CancelReboot:
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.RestartReason);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.RestartTime);
                    break;

                // Recording server connection events keep the server in pair 1, plus the remote
                // address and Result as ErrorCode with the Error format. The mirroring group below
                // has the same four slots under mirroring labels, and the encryption cases near
                // the end reuse this server pair.
                case EventType.ConnectRecordingServer:
                case EventType.ChangeRecordingServerConnectionStatus:
                    format.Add(
                        AuditRecordFieldType.ResourceId1, FieldFormatType.RecordingServerId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1, 
                        FieldFormatType.RecordingServerTitle
                    );
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // This group matches the recording-server group slot for slot. Only the labels on
                // the first resource pair differ, so it also yields four entries with Result
                // formatted as Error.
                case EventType.ConnectMirroringServer:
                case EventType.ChangeMirroringServerConnectionStatus:
                    format.Add(
                        AuditRecordFieldType.ResourceId1, FieldFormatType.MirroringServerId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1, 
                        FieldFormatType.MirroringServerTitle
                    );
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // Rule events add twelve entries and none of the user or session fields. Number1
                // and Number2 use the Enum format over EventTypes and ActionTypes. Text1
                // (TargetId) and Number3 (ActionParameterId) both use the ResourceId format, one
                // on a text slot and one on a number slot. Text2 holds RuleId with the ObjectId
                // format typed to EventActionRule.
                case EventType.AddRdpRule:
                case EventType.AuditEventActionRuleTriggeredOnRds:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.SourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.SourceTitle);
                    format.Add(AuditRecordFieldType.ResourceId2, FieldFormatType.ActionId);
                    format.Add(AuditRecordFieldType.ResourceTitle2, FieldFormatType.ActionTitle);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.EventType);
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.ActionType);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.TargetId);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.RuleId);
                    format.Add(AuditRecordFieldType.Number3, FieldFormatType.ActionParameterId);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.StartTime);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.EndTime);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // Configuration change and roll-forward keep the current and previous data
                // versions in Number1 and Number2 as Default numbers. Date1 is LoadingTime with
                // the TimeSpan format rather than Date. Result is ResultCode with the Error
                // format.
                case EventType.ConfigurationChanged:
                case EventType.RolledForwardToRecorder:
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.DataVersion);
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.OldDataVersion);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.LoadingTime);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ResultCode);
                    break;

                // A failover status change stores the server only as ResourceId1, with no title.
                // The new and previous status go in Number1 and Number2, both with the Enum format
                // over FailoverServerStatus, so one change yields two values of the same enum
                // type.
                case EventType.FailoverServerStatusChanged:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.TargetServerId);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.FailoverServerStatus);
                    format.Add(
                        AuditRecordFieldType.Number2, FieldFormatType.OldFailoverServerStatus
                    );
                    break;

                // Only the recording server id and a configuration data version are added. The
                // version in Number1 is plain Default text, and unlike the connection events no
                // title or Result is recorded.
                case EventType.RecordingServerConfigurationDataUpdated:
                    format.Add(
                        AuditRecordFieldType.ResourceId1,
                        FieldFormatType.RecordingServerId
                    );
                    format.Add(
                        AuditRecordFieldType.Number1,
                        FieldFormatType.ConfigurationDataVersion
                    );
                    break;

                // A component version change keeps only the version string in Text1. It shares the
                // Version format with Text1 of RdpPull.
                case EventType.ComponentVersionChanged:
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.Version);
                    break;

                // Server start and debug messages carry only Text1, under the Message label.
                // ServerStarted2 below records a time instead, so the two start events format
                // different slots.
                case EventType.ServerStarted:
                case EventType.ServerDebugMessage:
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.Message);
                    break;

                // ServerStarted2 and ServerStopped share one Date1 entry, shown as Time with the
                // Date format.
                case EventType.ServerStarted2:
                case EventType.ServerStopped:
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.Time);
                    break;

                // Group administration puts the group in pair 1, with GroupId in the ResourceId
                // format and GroupName as text. The user's name goes in Text1 rather than the
                // UserName slot. UserId, UserName and the session block are not added, and Result
                // is an ErrorCode.
                case EventType.AddUserGroup:
                case EventType.DeleteUserGroup:
                case EventType.SetUserGroupPermissions:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.GroupId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.GroupName);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // Two plain Default counts are recorded: the user limit in Number1 and the number
                // of skipped users in Number2.
                case EventType.AttemptToExceedMaxUserPermissions:
                    format.Add(
                        AuditRecordFieldType.Number1,
                        FieldFormatType.MaximumAllowedUsers
                    );
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.NumberOfSkippedUsers);
                    break;

                // The backup path goes in Text1 and the outcome in Result as ErrorCode. The
                // preparation-completed event below adds a second path and a second error code.
                case EventType.DatabaseBackupActionRan:
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.BackupFilePath);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // Two codes use the Error format here: Number2 as ProblemFileErrorCode and Result
                // as ErrorCode. Text1 holds the backup path and Text2 the problem file path, for
                // four entries.
                case EventType.DatabaseBackupActionPreparationCompleted:
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.BackupFilePath);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.ProblemFilePath);
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.ProblemFileErrorCode);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // Slave server connection events record the remote server id with the ResourceId
                // format, but no title, and Result as ErrorCode.
                case EventType.ConnectSlaveServer:
                case EventType.SlaveServerConnectionStatusChanged:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.RemoteServerId);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // This uses the same two entries as the bookmark add and delete group: a session
                // number in Number1 and the remote address.
                case EventType.ConnectSlaveServerClearCacheMessage:
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.SessionId);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    break;

                // Storage export and backup-keep preparation share five entries. Text1 is the
                // backup path and Text2 a Windows user name. Number1 is FileGroupMask with the
                // Enum format over BackupFileGroup. Date1 is Time and Result is ErrorCode.
                case EventType.VideoRecorderStorageExport:
                case EventType.DatabaseBackupKeepActionPreparationCompleted:
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.BackupFilePath);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.WindowsUsername);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.FileGroupMask);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.Time);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // Text1 holds the notification message and Number2 its type. The type uses
                // Default, so it reaches the helper without an enum type. Number1 is not added.
                case EventType.OpenVcaNotificationStarted:
                    format.Add(
                        AuditRecordFieldType.Text1,
                        FieldFormatType.OpenVcaNotificationMessage
                    );
                    format.Add(
                        AuditRecordFieldType.Number2,
                        FieldFormatType.OpenVcaNotificationType
                    );
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // This is the longest event list in the switch. Add, delete and start/stop actions
                // on configuration objects, across all numbered variants, share seven entries.
                // These are the user, the object in pair 1 with the named ResourceId and
                // ResourceTitle formats, and the session block. The update counterparts sit in
                // their own group because they also carry Text1.
                case EventType.AddCameraBookmark:
                case EventType.DeleteCameraBookmark:
                case EventType.AddCameraBookmark2:
                case EventType.DeleteCameraBookmark2:
                case EventType.AddApplicationLoginProfile:
                case EventType.DeleteApplicationLoginProfile:
                case EventType.AddApplicationLoginProfile2:
                case EventType.DeleteApplicationLoginProfile2:
                case EventType.AddApplicationLoginProfile3:
                case EventType.DeleteApplicationLoginProfile3:
                case EventType.StartApplicationLogin:
                case EventType.StopApplicationLogin:
                case EventType.AddSynchronizationSchedule:
                case EventType.DeleteSynchronizationSchedule:
                case EventType.AddSynchronizationSchedule2:
                case EventType.DeleteSynchronizationSchedule2:
                case EventType.AddSynchronizationSchedule3:
                case EventType.DeleteSynchronizationSchedule3:
                case EventType.CreateCameraShortcut:
                case EventType.DeleteCameraShortcut:
                case EventType.CreateCameraShortcut2:
                case EventType.DeleteCameraShortcut2:
                case EventType.CreateCameraShortcut3:
                case EventType.DeleteCameraShortcut3:
                case EventType.AddAlarmProcessingPrioritySchema:
                case EventType.DeleteAlarmProcessingPrioritySchema:
                case EventType.AddAlarmProcessingPrioritySchema2:
                case EventType.DeleteAlarmProcessingPrioritySchema2:
                case EventType.AddAlarmProcessingPrioritySchema3:
                case EventType.DeleteAlarmProcessingPrioritySchema3:
                case EventType.AddAudio:
                case EventType.DeleteAudio:
                case EventType.AddAudio2:
                case EventType.DeleteAudio2:
                case EventType.AddAudio3:
                case EventType.DeleteAudio3:
                case EventType.AddHardware:
                case EventType.DeleteHardware:
                case EventType.AddHardware2:
                case EventType.DeleteHardware2:
                case EventType.AddHardware3:
                case EventType.DeleteHardware3:
                case EventType.AddStorage:
                case EventType.DeleteStorage:
                case EventType.AddStorage2:
                case EventType.DeleteStorage2:
                case EventType.AddStorage3:
                case EventType.DeleteStorage3:
                case EventType.AddLightMatrix:
                case EventType.DeleteLightMatrix:
                case EventType.AddLightMatrix2:
                case EventType.DeleteLightMatrix2:
                case EventType.AddLightMatrix3:
                case EventType.DeleteLightMatrix3:
                case EventType.AddDewarpedCameraView:
                case EventType.DeleteDewarpedCameraView:
                case EventType.AddDewarpedCameraView2:
                case EventType.DeleteDewarpedCameraView2:
                case EventType.AddDewarpedCameraView3:
                case EventType.DeleteDewarpedCameraView3:
                case EventType.AddUiSequence:
                case EventType.DeleteUiSequence:
                case EventType.AddUiSequence2:
                case EventType.DeleteUiSequence2:
                case EventType.StartMapServerMode:
                case EventType.StopMapServerMode:
                case EventType.AddUiSequence3:
                case EventType.DeleteUiSequence3:
                case EventType.AddAudioSequence:
                case EventType.DeleteAudioSequence:
                case EventType.AddAudioSequence2:
                case EventType.DeleteAudioSequence2:
                case EventType.AddAudioSequence3:
                case EventType.DeleteAudioSequence3:
                case EventType.AddServer:
                case EventType.DeleteServer:
                case EventType.AddCompositeCameraView:
                case EventType.DeleteCompositeCameraView:
                case EventType.AddCompositeCameraView2:
                case EventType.DeleteCompositeCameraView2:
                case EventType.AddIdentityProvider:
                case EventType.DeleteIdentityProvider:
                case EventType.AddAccessControlUnit:
                case EventType.DeleteAccessControlUnit:
                case EventType.AddImageStorageLocation:
                case EventType.DeleteImageStorageLocation:
                case EventType.AddVideoStorageLocation:
                case EventType.DeleteVideoStorageLocation:
                case EventType.AddPrintReportLocation:
                case EventType.DeletePrintReportLocation:
                case EventType.AddMap:
                case EventType.DeleteMap:
                case EventType.AddNotificationProvider:
                case EventType.DeleteNotificationProvider:
                case EventType.AddNotificationChannel:
                case EventType.DeleteNotificationChannel:
                case EventType.AddDataSource:
                case EventType.DeleteDataSource:
                case EventType.AddExportProfile:
                case EventType.DeleteExportProfile:
                case EventType.AddUserProfile:
                case EventType.DeleteUserProfile:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(
                        AuditRecordFieldType.ResourceId1,
                        FieldFormatType.ResourceId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1,
                        FieldFormatType.ResourceTitle
                    );
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(
                        AuditRecordFieldType.ConnectionType,
                        FieldFormatType.ConnectionType
                    );
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // These events link two objects. Pair 1 is the source and pair 2 the target, both
                // ids in the ResourceId format, with the user and the session block for nine
                // entries. Report upload success and failure share this layout, so neither adds a
                // Result entry.
                case EventType.AddHardwareStorage:
                case EventType.RemoveHardwareStorage:
                case EventType.ReportUploadSucceeded:
                case EventType.ReportUploadFailed:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.SourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.SourceTitle);
                    format.Add(AuditRecordFieldType.ResourceId2, FieldFormatType.TargetId);
                    format.Add(AuditRecordFieldType.ResourceTitle2, FieldFormatType.TargetTitle);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // This is the source/target layout plus Permissions, with the EnumFlag format over
                // UserPermissions, for ten entries.
                case EventType.AddApplicationLoginProfileAccessToUser:
                case EventType.DeleteApplicationLoginProfileAccessToUser:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.SourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.SourceTitle);
                    format.Add(AuditRecordFieldType.ResourceId2, FieldFormatType.TargetId);
                    format.Add(AuditRecordFieldType.ResourceTitle2, FieldFormatType.TargetTitle);
                    // None is the only key in the switch that is not one of the record's named
                    // slots. The default case never adds it, so Permissions appears only for
                    // events listed explicitly. Keys must be distinct, so an event can carry only
                    // one None entry.
                    format.Add(AuditRecordFieldType.None, FieldFormatType.Permissions);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Update events mirror the add/delete group and add Text1 under UpdatedFields, for
                // eight entries. WriteApplicationLoginProfile sits in this list and so gets the
                // update layout.
                case EventType.UpdateCameraBookmark:
                case EventType.UpdateCameraBookmark2:
                case EventType.UpdateApplicationLoginProfile:
                case EventType.UpdateApplicationLoginProfile2:
                case EventType.UpdateApplicationLoginProfile3:
                case EventType.UpdateSynchronizationSchedule:
                case EventType.UpdateSynchronizationSchedule2:
                case EventType.UpdateSynchronizationSchedule3:
                case EventType.UpdateCameraShortcut:
                case EventType.UpdateCameraShortcut2:
                case EventType.UpdateCameraShortcut3:
                case EventType.UpdateAlarmProcessingPrioritySchema:
                case EventType.UpdateAlarmProcessingPrioritySchema2:
                case EventType.WriteApplicationLoginProfile:
                case EventType.UpdateAlarmProcessingPrioritySchema3:
                case EventType.UpdateAudio:
                case EventType.UpdateAudio2:
                case EventType.UpdateAudio3:
                case EventType.UpdateHardware:
                case EventType.UpdateHardware2:
                case EventType.UpdateHardware3:
                case EventType.UpdateStorage:
                case EventType.UpdateStorage2:
                case EventType.UpdateStorage3:
                case EventType.UpdateLightMatrix:
                case EventType.UpdateLightMatrix2:
                case EventType.UpdateLightMatrix3:
                case EventType.UpdateDewarpedCameraView:
                case EventType.UpdateDewarpedCameraView2:
                case EventType.UpdateDewarpedCameraView3:
                case EventType.UpdateUiSequence:
                case EventType.UpdateUiSequence2:
                case EventType.UpdateUiSequence3:
                case EventType.UpdateAudioSequence:
                case EventType.UpdateAudioSequence2:
                case EventType.UpdateAudioSequence3:
                case EventType.UpdateServer:
                case EventType.UpdateCompositeCameraView:
                case EventType.UpdateCompositeCameraView2:
                case EventType.UpdateIdentityProvider:
                case EventType.UpdateAccessControlUnit:
                case EventType.UpdateImageStorageLocation:
                case EventType.UpdateVideoStorageLocation:
                case EventType.UpdatePrintReportLocation:
                case EventType.UpdateMap:
                case EventType.UpdateNotificationProvider:
                case EventType.UpdateNotificationChannel:
                case EventType.UpdateDataSource:
                case EventType.UpdateExportProfile:
                case EventType.UpdateUserProfile:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.UpdatedFields);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Hardware storage update combines the source/target pairs with Text1 as
                // UpdatedFields, for ten entries. Add and remove of hardware storage, grouped
                // further up, have no Text1.
                case EventType.UpdateHardwareStorage:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.SourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.SourceTitle);
                    format.Add(AuditRecordFieldType.ResourceId2, FieldFormatType.TargetId);
                    format.Add(AuditRecordFieldType.ResourceTitle2, FieldFormatType.TargetTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.UpdatedFields);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Evidence approval and denial hold the channel in pair 1 and the device in pair
                // 2, each id with the ResourceId format. With the user and session block this
                // makes nine entries.
                case EventType.ApproveVideoSequenceEvidence:
                case EventType.DenyVideoSequenceEvidence:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(
                        AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle
                    );
                    format.Add(AuditRecordFieldType.ResourceId2, FieldFormatType.DeviceId);
                    format.Add(AuditRecordFieldType.ResourceTitle2, FieldFormatType.DeviceTitle);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(
                        AuditRecordFieldType.ConnectionType,
                        FieldFormatType.ConnectionType
                    );
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // UI and audio sequence control events keep the channel in pair 1, the item id in
                // Number1 and its title in Text1. ItemId uses Default, so this number gets no
                // ResourceId format. There are nine entries in all.
                case EventType.InitiateUiSequence:
                case EventType.CancelInitiatedUiSequence:
                case EventType.UiSequenceStart:
                case EventType.InitiateAudioSequence:
                case EventType.CancelInitiatedAudioSequence:
                case EventType.AudioSequenceStart:
                case EventType.StopActiveAudioSequence:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.ItemId);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ItemTitle);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(
                        AuditRecordFieldType.ConnectionType,
                        FieldFormatType.ConnectionType
                    );
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Playback and export of video record the channel and the stream in Number1, using
                // the Enum format over RecordingStreamTypes. They add the time range in Date1 and
                // Date2 (TimeFrom and TimeTo, Date format) plus the user and session fields, for
                // ten entries.
                case EventType.PlaybackVideo:
                case EventType.ExportVideo:
                case EventType.PlaybackVideo2:
                case EventType.ExportVideo2:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.StreamType);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.TimeFrom);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.TimeTo);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Audio transmission playback uses the video playback layout without the stream
                // type, for nine entries.
                case EventType.AudioTransmissionPlayback:
                case EventType.AudioTransmissionPlayback2:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.TimeFrom);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.TimeTo);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Search-and-export keeps the found item in Text1 (title), Text2 (description) and
                // Number1 (id), the channel in pair 1 and the time range in Date1 and Date2. With
                // user and session fields that gives twelve entries.
                case EventType.SearchAndExportVideo:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ItemTitle);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.ItemDescription);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.ItemId);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.TimeFrom);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.TimeTo);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // An audio bookmark update keeps the item title and the time range but no
                // description or item id, for ten entries.
                case EventType.AudioBookmarkUpdated:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ItemTitle);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.TimeFrom);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.TimeTo);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // An audio bookmark upload keeps the item title and id but no time range, for nine
                // entries.
                case EventType.AudioBookmarkUploaded:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ItemTitle);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.ItemId);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Listening start and stop record no resource, only the user and the session
                // block. These are the same five entries as client logout.
                case EventType.AudioBookmarkStartListening:
                case EventType.AudioBookmarkStopListening:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Application report actions hold the report in pair 1 with the named ResourceId
                // format and the screen name in Text1, for eight entries.
                case EventType.ApplicationReportReplaceRequested:
                case EventType.ApplicationReportOpened:
                case EventType.ApplicationReportClosed:
                case EventType.ApplicationReportPrinted:
                case EventType.ApplicationReportSaved:
                case EventType.ApplicationReportDeleted:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.Screen);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Queued replacement adds a second object in pair 2 to the report layout above.
                // ObjectId uses the ResourceId format and ObjectTitle is Default text, for ten
                // entries.
                case EventType.ApplicationReportReplaceQueued:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(
                        AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceId2, FieldFormatType.ObjectId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle2, FieldFormatType.ObjectTitle
                    );
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.Screen);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Channel actions with no extra detail record the user, the channel in pair 1 and
                // the session block, for seven entries. PTZ input, still image actions, snapshot
                // modes and live audio all share this layout.
                case EventType.PanTiltZoomMove:
                case EventType.PanTiltZoomPress:
                case EventType.PrintStillImage:
                case EventType.ExportStillImage:
                case EventType.SendStillImage:
                case EventType.SendVideo:
                case EventType.SendVideoEvidence:
                case EventType.StartSnapShotMode:
                case EventType.StopSnapShotMode:
                case EventType.MapServerModeSnapShot:
                case EventType.PrepareVideoSequenceEvidence:
                case EventType.AudioPlaybackStart:
                case EventType.AudioTransmissionLive:
                case EventType.AudioTransmissionLive2:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // An alarm comment puts the alarm item in pair 1 through ItemId and ItemTitle,
                // both Default. ResourceId1 therefore does not get the ResourceId format used for
                // most pair-1 ids. The comment text goes in Text1.
                case EventType.AddAlarmComment:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ItemId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ItemTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.Comment);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Report search keeps the channel in pair 1 and the search criteria text in Text1,
                // for eight entries.
                case EventType.ApplicationReportSearchRequested:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.SearchCriteria);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Admin permission updates store the previous value in Number1 and the new value
                // in Number2, both with the EnumFlag format over AdminPermissions. The edited
                // profile sits in pair 1. The labels come from the shared OldPermissions and
                // NewPermissions resources.
                case EventType.UpdateUserAdminPermissions:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(
                        AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle
                    );
                    format.Add(
                        AuditRecordFieldType.Number1,
                        FieldFormatType.UserProfileAdministrationPermissionsOld
                    );
                    format.Add(
                        AuditRecordFieldType.Number2,
                        FieldFormatType.UserProfileAdministrationPermissionsNew
                    );
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // This case uses the same slots and labels as the admin-permission case, but both
                // numbers are typed as GlobalUserPermissions flags. One stored number is therefore
                // passed to the helper with a different flag type in each event.
                case EventType.UpdateUserClientPermissions:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(
                        AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle
                    );
                    format.Add(
                        AuditRecordFieldType.Number1,
                        FieldFormatType.UserProfileClientPermissionsOld
                    );
                    format.Add(
                        AuditRecordFieldType.Number2,
                        FieldFormatType.UserProfileClientPermissionsNew
                    );
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Report export holds the report in pair 1 and the channel in pair 2, the criteria
                // in Text1 and the time range in Date1 and Date2, for twelve entries.
                case EventType.ExportApplicationReport:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(
                        AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceId2, FieldFormatType.ChannelId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle2, FieldFormatType.ChannelTitle
                    );
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.SearchCriteria);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.TimeFrom);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.TimeTo);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Dewarped view export keeps the exported items in Text1 and the target path in
                // Text2, with no resource pair, for seven entries.
                case EventType.ExportDewarpedCameraView:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.Items);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.FilePath);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // The approval variant records only a confirmation text in Text1 besides the user
                // and session fields, for six entries.
                case EventType.ExportDewarpedCameraViewWithApproval:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ConfirmationText);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Both send variants use the channel, the criteria text and the time range: the
                // report export slots minus pair 2, for ten entries.
                case EventType.SendUiSequenceAevs:
                case EventType.SendUiSequenceAevsWithApproval:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(
                        AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle
                    );
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.SearchCriteria);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.TimeFrom);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.TimeTo);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // License plate results have no user. ResourceId1 is the channel without its
                // title, Text1 a file path and Text2 statistics text. Number1 is a repeat count
                // and Number2 a duration, both Default. Result is a ResultCode with the Error
                // format. Number2 is added before Number1, but entries are keyed by slot, so
                // lookups do not depend on that order.
                case EventType.LprResults:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.FilePath);
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.Duration);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.RepeatCount);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.Statistics);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ResultCode);
                    break;

                // An added video bookmark keeps the search-and-export item slots and time range
                // but no user or session fields, for seven entries.
                case EventType.VideoBookmarkAdded:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ItemTitle);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.ItemDescription);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.ItemId);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.TimeFrom);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.TimeTo);
                    break;

                // Device actions, audio recording control, RFID requests and a few others share
                // one layout. It holds the user, the resource in pair 1, the target server in pair
                // 2 (both ids in ResourceId format) and the session block, for nine entries.
                case EventType.SearchCameraAlarm:
                case EventType.StartDeviceAction:
                case EventType.StartDeviceEventAction:
                case EventType.RfidRequest:
                case EventType.ResumeAudioRecording:
                case EventType.StartAudioRecording:
                case EventType.StopAudioRecording:
                case EventType.SuspendAudioRecording:
                case EventType.AudioBookmarkDeleted:
                case EventType.StartDeviceAction2:
                case EventType.StartDeviceEventAction2:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    format.Add(
                        AuditRecordFieldType.ResourceId2, FieldFormatType.TargetServerId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle2, FieldFormatType.TargetServerTitle
                    );
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Search task events extend the device-action layout with Text1 under
                // UpdatedFields, for ten entries.
                case EventType.SearchTaskCreated:
                case EventType.SearchTaskRestarted:
                case EventType.SearchTaskUpdated:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    format.Add(
                        AuditRecordFieldType.ResourceId2, FieldFormatType.TargetServerId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle2, FieldFormatType.TargetServerTitle
                    );
                    format.Add(
                        AuditRecordFieldType.Text1, FieldFormatType.UpdatedFields
                    );
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Scheduled failover follows the failover start layout, except that pair 2 carries
                // the FailoverCluster labels instead of FailoverServer. Date1 is again Time.
                case EventType.ScheduleFailover:
                    format.Add(
                        AuditRecordFieldType.ResourceId1, FieldFormatType.TargetServerId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1, FieldFormatType.TargetServerTitle
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceId2, FieldFormatType.FailoverClusterId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle2, FieldFormatType.FailoverClusterTitle
                    );
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.Time);
                    break;

                // Audio export start and stop keep the resource in pair 1 and an access control
                // object in pair 2, ids in the ResourceId format. With the user and session fields
                // this gives nine entries.
                case EventType.StartExportingAudio:
                case EventType.StopExportingAudio:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    format.Add(
                        AuditRecordFieldType.ResourceId2, FieldFormatType.AccessControlId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle2, FieldFormatType.AccessControlTitle
                    );
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // The message variant of audio export adds Text1 as UpdatedFields, for ten
                // entries.
                case EventType.StartExportingAudioMessage:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    format.Add(
                        AuditRecordFieldType.ResourceId2, FieldFormatType.AccessControlId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle2, FieldFormatType.AccessControlTitle
                    );
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.UpdatedFields);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Adding a storage directory records the server in pair 1 and the storage as a
                // Number2 id with a Text2 title. The directory is a Number3 id with a Text3 title.
                // Number1 and Text1 are not added. Storage and directory ids use Default, not the
                // ResourceId format. There are eleven entries.
                case EventType.AddStorageDirectory:
                case EventType.AddStorageDirectory2:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ServerId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ServerTitle);
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.StorageId);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.StorageTitle);
                    format.Add(AuditRecordFieldType.Number3, FieldFormatType.StorageDirectoryId);
                    format.Add(AuditRecordFieldType.Text3, FieldFormatType.StorageDirectoryTitle);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Edit uses the add layout and fills Text1 with UpdatedFields, for twelve entries.
                case EventType.EditStorageDirectory:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ServerId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ServerTitle);
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.StorageId);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.StorageTitle);
                    format.Add(AuditRecordFieldType.Number3, FieldFormatType.StorageDirectoryId);
                    format.Add(AuditRecordFieldType.Text3, FieldFormatType.StorageDirectoryTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.UpdatedFields);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Delete stores the directory in Number1 and Text1 rather than Number3 and Text3,
                // and records no storage. The directory title is therefore read from a different
                // slot here than in add and edit.
                case EventType.DeleteStorageDirectory:
                case EventType.DeleteStorageDirectory2:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ServerId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ServerTitle);
                    format.Add(
                        AuditRecordFieldType.Number1, FieldFormatType.StorageDirectoryId
                    );
                    format.Add(
                        AuditRecordFieldType.Text1, FieldFormatType.StorageDirectoryTitle
                    );
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Volume size alerts add Number1 with the ObjectType format, its only use in this
                // switch, next to the user and session fields, for six entries.
                case EventType.VolumeSizeAlert:
                case EventType.VolumeSizeHighAlert:
                case EventType.VolumeSizeOverflowAlert:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.ObjectType);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Adding archive storage records the server in pair 1 and the storage in Number2
                // and Text2. This is the directory layout without the directory slots, for nine
                // entries.
                case EventType.AddArchiveStorage:
                case EventType.AddArchiveStorage2:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ServerId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ServerTitle);
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.StorageId);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.StorageTitle);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Edit adds Text1 as UpdatedFields to the archive storage layout, for ten entries.
                case EventType.EditArchiveStorage:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ServerId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ServerTitle);
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.StorageId);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.StorageTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.UpdatedFields);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Device commands, full recording and clip export, and video deletion share one
                // layout. It holds the user, the resource in pair 1, the time range in Date1 and
                // Date2, and the session block, for nine entries.
                case EventType.StartDeviceCommand:
                case EventType.StopDeviceCommand:
                case EventType.StartFullRecordingExport:
                case EventType.StopFullRecordingExport:
                case EventType.StartRecordingClipExport:
                case EventType.StopRecordingClipExport:
                case EventType.DeleteVideo:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.TimeFrom);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.TimeTo);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // A client disconnect stores its reason as free text in Text1 with the
                // Default-format Reason entry. Ping keeps its reason as an Error-formatted code in
                // Result instead.
                case EventType.ClientDisconnected:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.Reason);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // License failures hold error text in Text1 and the code in Result with the Error
                // format. The other license events are in the empty case near the end and add
                // nothing.
                case EventType.LicenseCheckFailed:
                case EventType.LicenseActivationFailed:
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ErrorText);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // Downtime keeps its length in Number1 under DurationInSeconds with the Default
                // format, and its start in Date1 with the Date format. No TimeSpan format is
                // applied here, unlike LoadingTime in the configuration events.
                case EventType.ServerDowntime:
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.DurationInSeconds);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.StartTime);
                    break;

                // Threshold events add Number1 as a Default-format CounterId to the device-action
                // layout of resource and target server, for ten entries.
                case EventType.PerformanceCounterThresholdExceeded:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    format.Add(AuditRecordFieldType.ResourceId2, FieldFormatType.TargetServerId);
                    format.Add(AuditRecordFieldType.ResourceTitle2, FieldFormatType.TargetServerTitle);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.CounterId);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Access control commands add thirteen entries. Pair 1 is the access control
                // system and pair 2 the affected resource. Text1 holds the action token, Number1
                // CommandCode with the Enum format over AccessControlDoorActionCodes, and Number2
                // a parameter count. The session block and Result as ResultCode complete the set.
                case EventType.AcsAccessControlCommand:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.AccessControlId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.AccessControlTitle);
                    format.Add(AuditRecordFieldType.ResourceId2, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle2, FieldFormatType.ResourceTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ActionToken);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.CommandCode);
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.ParameterCount);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ResultCode);
                    break;

                // The licensed user is kept in pair 1, so ResourceId1 and ResourceTitle1 carry the
                // UserId and UserName formats here. The UserId and UserName slots themselves are
                // not added.
                case EventType.SetLicensedUserConfiguration:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.UserName);
                    break;

                // System notifications put the provider in pair 1 and the channel in pair 2, both
                // ids in the ResourceId format. Text1 holds the destination and Text2 extra info.
                // With the user, session fields and ResultCode that gives twelve entries.
                case EventType.SystemNotification:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.NotificationProviderId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.NotificationProviderTitle);
                    format.Add(AuditRecordFieldType.ResourceId2, FieldFormatType.NotificationChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle2, FieldFormatType.NotificationChannelTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.Destination);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ResultCode);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.AddInfo);
                    break;

                // Card swipes also keep the user in pair 1. Text1 holds the device text, Text2
                // extra info and Result an ErrorCode, with no session block, for five entries.
                case EventType.AcsSwipe:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.UserName);
                    format.Add(
                        AuditRecordFieldType.Text1, FieldFormatType.Device
                    );
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.AddInfo);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // User and group management at this level records only the affected object in pair
                // 1, with ResourceId1 in the ResourceId format: two entries and no Result.
                case EventType.CreateUser:
                case EventType.DeleteUser:
                case EventType.AddUserToGroup:
                case EventType.RemoveUserFromGroup:
                case EventType.ActivateUser:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    break;

                // These user and group changes add Result as ErrorCode to the two-entry layout
                // above, so their outcome is formatted. The create and delete group has no Result
                // entry.
                case EventType.SetPassword:
                case EventType.RenameUser:
                case EventType.RenameUserGroup:
                case EventType.ChangeUserSettings:
                case EventType.ChangeUserGroupSettings:
                case EventType.ActivateUserGroup:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // An expiry date update keeps the user in pair 1 and a Date-format value in Date1
                // under ExpirationDate.
                case EventType.UpdateUserExpiryDate:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.ExpirationDate);
                    break;

                // This matches the expiry update, with Date1 labelled ActivationDate.
                case EventType.UpdateUserActivationDate:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.ActivationDate);
                    break;

                // Adding a SQL database records the database in pair 1 and its data source in pair
                // 2, with Result as ErrorCode and error text in Text1, for six entries.
                case EventType.AddSqlDatabase:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.DatabaseId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.DatabaseTitle);
                    format.Add(AuditRecordFieldType.ResourceId2, FieldFormatType.DataSourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle2, FieldFormatType.DataSourceTitle);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ErrorText);
                    break;

                // Connection status changes drop the data source pair from the add layout, leaving
                // four entries.
                case EventType.ChangeSqlDatabaseConnectionStatus:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.DatabaseId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.DatabaseTitle);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ErrorText);
                    break;

                // Only the access control system id and title are recorded, in pair 1.
                case EventType.AccessControlSystemConfigurationUpdated:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.AccessControlId);
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1, FieldFormatType.AccessControlTitle
                    );
                    break;

                // Adding an OAuth account keeps Text1 to Text3 under the account name, email and
                // SecurityToken labels. It also records the user and the remote address but not
                // ConnectionType or ConnectionId, for six entries.
                case EventType.AddOAuth2AccountToIdentityProvider:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.OAuth20AccountName);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.OAuth20AccountEmail);
                    format.Add(AuditRecordFieldType.Text3, FieldFormatType.SecurityToken);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    break;

                // The refresh variant has the same three text slots and the remote address but no
                // user fields, for four entries.
                case EventType.RefreshOAuth2Account:
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.OAuth20AccountName);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.OAuth20AccountEmail);
                    format.Add(AuditRecordFieldType.Text3, FieldFormatType.SecurityToken);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    break;

                // Client warnings carry an event id as text in Text1, labelled EventId with the
                // Default format, plus user and session fields.
                case EventType.ClientUserWarning:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.EventId);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // An encryption status change records the recording server pair and the remote
                // address only. The succeeded variant below adds Result as ErrorCode.
                case EventType.ChangeRecordingServerEncryptionStatus:
                    format.Add(
                        AuditRecordFieldType.ResourceId1, FieldFormatType.RecordingServerId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1,
                        FieldFormatType.RecordingServerTitle
                    );
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    break;

                // This is the status change layout with Result as ErrorCode, for four entries.
                case EventType.EnableRecordingServerEncryptionStatusSucceeded:
                    format.Add(
                        AuditRecordFieldType.ResourceId1, FieldFormatType.RecordingServerId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1,
                        FieldFormatType.RecordingServerTitle
                    );
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // A failed recording start names the channel in pair 1 and the failure in Result
                // as ErrorCode.
                case EventType.StartRecordingFailed:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // This event's pair 1 uses the channel formats, ChannelId and ChannelTitle, for
                // two entries.
                case EventType.EnableRecordingServerEncryptionStatus:
                    format.Add(
                        AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle
                    );
                    break;

                // A storage directory failure keeps the directory title in Text1, the storage id
                // in Number1 and the error in Result. PerformanceCounterThreadness further down
                // uses the same two slots without Result.
                case EventType.StorageDirectoryFailure:
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.StorageDirectoryTitle);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.StorageId);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // Port binding failures record the server in pair 1, the port in Number1 as a
                // Default number, and Result as ErrorCode.
                case EventType.WebServerPortBindingFailed:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ServerId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ServerTitle);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.Port);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // HTTP and HTTPS error counts go in Number1 and Number2, next to the server pair
                // and ErrorCode, for five entries.
                case EventType.WebServerErrorsDetected:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ServerId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ServerTitle);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.NumberOfHttpErrors);
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.NumberOfHttpsErrors);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // Time deviation records an expected time in Date1 and an actual time in Date2,
                // both with the DateUtc format rather than Date. RecordingDelayed uses the Date
                // format for its similarly named slots.
                case EventType.TimeSynchronizationDeviation:
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.ExpectedTimeUtc);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.ActualTimeUtc);
                    break;

                // A recording gap records the channel pair plus start and end times in Date1 and
                // Date2.
                case EventType.RecordingGap:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.StartTime);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.EndTime);
                    break;

                // Recording access adds Number2 as FilePosition with the Hex format, the only Hex
                // field in this switch. Alongside it are the stream type enum, Time in Date1 and
                // ResultCode, for eleven entries.
                case EventType.RecordingAccess:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.StreamType);
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.FilePosition);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.Time);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ResultCode);
                    break;

                // Clip creation uses all three text and all three date slots. Text1 to Text3 hold
                // the archive id, clip data and clip id, and Date1 to Date3 the start, end and
                // expiration. Number1 is the stream type enum and Number2 Flags as a Default
                // number. There are fifteen entries in all.
                case EventType.CreateVideoClip:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ArchiveId);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.ClipData);
                    format.Add(AuditRecordFieldType.Text3, FieldFormatType.ClipId);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.StreamType);
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.Flags);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.StartTime);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.EndTime);
                    format.Add(AuditRecordFieldType.Date3, FieldFormatType.ExpirationDate);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Sharing and viewing a clip put the Email format on the UserName slot and add no
                // UserId. The remote address is kept, but not the other session fields, for ten
                // entries.
                case EventType.ShareVideoClip:
                case EventType.ViewSharedVideoClip:
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.Email);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ArchiveId);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.ClipData);
                    format.Add(AuditRecordFieldType.Text3, FieldFormatType.ClipId);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.StartTime);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.EndTime);
                    format.Add(AuditRecordFieldType.Date3, FieldFormatType.ExpirationDate);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    break;

                // Clip update uses the generic ResourceId2 and ResourceTitle2 formats, both
                // Default, for pair 2. It orders the dates differently from creation: Date1 is
                // CreationTime, Date2 ExpirationDate and Date3 StartTime. A Date1 value is
                // therefore a start time for CreateVideoClip but a creation time here.
                case EventType.UpdateVideoClip:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    format.Add(AuditRecordFieldType.ResourceId2, FieldFormatType.ResourceId2);
                    format.Add(AuditRecordFieldType.ResourceTitle2, FieldFormatType.ResourceTitle2);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ArchiveId);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.ClipData);
                    format.Add(AuditRecordFieldType.Text3, FieldFormatType.ClipId);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.CreationTime);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.ExpirationDate);
                    format.Add(AuditRecordFieldType.Date3, FieldFormatType.StartTime);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // Clip expiry uses the update layout without user or session fields, for ten
                // entries.
                case EventType.VideoClipExpired:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ResourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ResourceTitle);
                    format.Add(AuditRecordFieldType.ResourceId2, FieldFormatType.ResourceId2);
                    format.Add(AuditRecordFieldType.ResourceTitle2, FieldFormatType.ResourceTitle2);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ArchiveId);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.ClipData);
                    format.Add(AuditRecordFieldType.Text3, FieldFormatType.ClipId);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.CreationTime);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.ExpirationDate);
                    format.Add(AuditRecordFieldType.Date3, FieldFormatType.StartTime);
                    break;

                // Delayed recording keeps the channel, the stream type enum in Number1, and
                // expected and actual times in Date1 and Date2 with the Date format.
                case EventType.RecordingDelayed:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.StreamType);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.ExpectedTime);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.ActualTime);
                    break;

                // Token release is the access control command layout without pair 2, CommandCode
                // or ParameterCount, leaving nine entries that end with ResultCode.
                case EventType.AcsReleaseActionToken:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.AccessControlId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.AccessControlTitle);
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.ActionToken);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ResultCode);
                    break;

                // The old and new system times go in Date1 and Date2, both with the DateUtc
                // format.
                case EventType.SystemTimeChanged:
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.OldSystemTime);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.NewSystemTime);
                    break;

                // This uses the same two slots as the storage directory failure, the title in
                // Text1 and the storage id in Number1, but no Result.
                case EventType.PerformanceCounterThreadness:
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.StorageDirectoryTitle);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.StorageId);
                    break;

                // Export start, stop and cancel use the source/target pairs, Permissions keyed by
                // None, and the time range under StartTime and EndTime. With the user and session
                // block that gives twelve entries.
                case EventType.StartExport:
                case EventType.StopExport:
                case EventType.CancelExport:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.SourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.SourceTitle);
                    format.Add(AuditRecordFieldType.ResourceId2, FieldFormatType.TargetId);
                    format.Add(AuditRecordFieldType.ResourceTitle2, FieldFormatType.TargetTitle);
                    format.Add(AuditRecordFieldType.None, FieldFormatType.Permissions);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.StartTime);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.EndTime);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    break;

                // AddRule keeps the export layout's source, target, Permissions and time range,
                // but none of the user or session fields, for seven entries.
                case EventType.AddRule:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.SourceId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.SourceTitle);
                    format.Add(AuditRecordFieldType.ResourceId2, FieldFormatType.TargetId);
                    format.Add(AuditRecordFieldType.ResourceTitle2, FieldFormatType.TargetTitle);
                    format.Add(AuditRecordFieldType.None, FieldFormatType.Permissions);
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.StartTime);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.EndTime);
                    break;

                // Channel recording start and stop hold only the channel pair.
                case EventType.StartChannelRecording:
                case EventType.StopChannelRecording:
                    format.Add(AuditRecordFieldType.ResourceId1, FieldFormatType.ChannelId);
                    format.Add(AuditRecordFieldType.ResourceTitle1, FieldFormatType.ChannelTitle);
                    break;

                // Location erasure records the file path in Text1 and the storage id in Number1.
                // Number2 is the eraser operation, with the Enum format over
                // Clt.Storage.EraserOperationType under the Operation label. Result is an
                // ErrorCode.
                case EventType.EraseRecordingExportingLocation:
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.FilePath);
                    format.Add(AuditRecordFieldType.Number1, FieldFormatType.StorageId);
                    format.Add(AuditRecordFieldType.Number2, FieldFormatType.EraserOperation);
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ErrorCode);
                    break;

                // Listing an event here gives it no entries at all. Leaving an event out of the
                // switch sends it to default instead, which adds every generic slot.
                case EventType.DestroyLocation:
                case EventType.ExportLocation:
                case EventType.ConnectSourceRecordingServer:
                case EventType.LicenseCheckStarted:
                case EventType.LicenseUpdated:
                case EventType.LicenseExpired:
                case EventType.LicenseActivated:
                case EventType.LicenseDeactivated:
                    break;

                // Any EventType not matched above gets a generic nineteen-entry layout covering
                // every key used in this switch except None. A newly added event type therefore
                // still has each of its slots formatted. For example, a value in Number2 of an
                // unlisted event is passed through the generic Number2 format with Default.
                default:
                    format.Add(AuditRecordFieldType.UserId, FieldFormatType.UserId);
                    format.Add(AuditRecordFieldType.UserName, FieldFormatType.UserName);
                    // The generic ResourceId1 and ResourceId2 formats use Default, whereas the
                    // named ResourceId format in the explicit cases uses the ResourceId format
                    // type. Ids of unlisted events are therefore not formatted as resource ids.
                    format.Add(
                        AuditRecordFieldType.ResourceId1,
                        FieldFormatType.ResourceId1
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle1,
                        FieldFormatType.ResourceTitle1
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceId2,
                        FieldFormatType.ResourceId2
                    );
                    format.Add(
                        AuditRecordFieldType.ResourceTitle2,
                        FieldFormatType.ResourceTitle2
                    );
                    format.Add(AuditRecordFieldType.Text1, FieldFormatType.Text1);
                    format.Add(AuditRecordFieldType.Text2, FieldFormatType.Text2);
                    format.Add(AuditRecordFieldType.Text3, FieldFormatType.Text3);
                    format.Add(
                        AuditRecordFieldType.Number1,
                        FieldFormatType.Number1
                    );
                    format.Add(
                        AuditRecordFieldType.Number2,
                        FieldFormatType.Number2
                    );
                    format.Add(
                        AuditRecordFieldType.Number3,
                        FieldFormatType.Number3
                    );
                    // Even in the generic layout, the three date slots keep the Date format, while
                    // the number and text slots use Default.
                    format.Add(AuditRecordFieldType.Date1, FieldFormatType.Date1);
                    format.Add(AuditRecordFieldType.Date2, FieldFormatType.Date2);
                    format.Add(AuditRecordFieldType.Date3, FieldFormatType.Date3);
                    format.Add(AuditRecordFieldType.RemoteAddress, FieldFormatType.RemoteAddress);
                    format.Add(AuditRecordFieldType.ConnectionType, FieldFormatType.ConnectionType);
                    format.Add(AuditRecordFieldType.ConnectionId, FieldFormatType.ConnectionId);
                    // Result is the only generic slot mapped to a named format, ResultCode, so
                    // unlisted events still have their outcome formatted with the Error format.
                    format.Add(AuditRecordFieldType.Result, FieldFormatType.ResultCode);
                    break;
            }
        }

        #region FieldFormatType

        /// <summary>
        /// Event field formats enumeration
        /// </summary>
        private static class FieldFormatType
        {
            /// <summary>
            /// AccessControlId
            /// </summary>
            public static readonly FieldFormat AccessControlId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_AccessControlId, Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// AccessControlTitle
            /// </summary>
            public static readonly FieldFormat AccessControlTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_AccessControlTitle, Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ActionId
            /// </summary>
            public static readonly FieldFormat ActionId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ActionId, Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// ActionTitle
            /// </summary>
            public static readonly FieldFormat ActionTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ActionTitle, Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ActionToken
            /// </summary>
            public static readonly FieldFormat ActionToken =  new FieldFormat(Properties.Resources.AuditFieldFormats_ActionToken, Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ActionType
            /// </summary>
            public static readonly FieldFormat ActionType =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ActionType,
                    Garvanex.Data.AuditRecords.FormatType.Enum, typeof(ActionTypes));

            /// <summary>
            /// ActionParameterId
            /// </summary>
            public static readonly FieldFormat ActionParameterId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ActionParameterId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// ActivationDate
            /// </summary>
            public static readonly FieldFormat ActivationDate =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ActivationDate,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// ActualTimeUtc
            /// </summary>
            public static readonly FieldFormat ActualTimeUtc =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ActualTimeUtc,
                    Garvanex.Data.AuditRecords.FormatType.DateUtc);

            /// <summary>
            /// ActualTime
            /// </summary>
            public static readonly FieldFormat ActualTime =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ActualTime,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// AddInfo
            /// </summary>
            public static readonly FieldFormat AddInfo =
                new FieldFormat(Properties.Resources.AuditFieldFormats_AddInfo,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ArchiveId
            /// </summary>
            public static readonly FieldFormat ArchiveId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ArchiveId,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// BackupFilePath
            /// </summary>
            public static readonly FieldFormat BackupFilePath =
                new FieldFormat(Properties.Resources.AuditFieldFormats_BackupFilePath,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ChannelId
            /// </summary>
            public static readonly FieldFormat ChannelId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ChannelId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// ChannelTitle
            /// </summary>
            public static readonly FieldFormat ChannelTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ChannelTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ClipData
            /// </summary>
            public static readonly FieldFormat ClipData =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ClipData,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ClipId
            /// </summary>
            public static readonly FieldFormat ClipId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ClipId,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Comment
            /// </summary>
            public static readonly FieldFormat Comment =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Comment,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ConfigurationDataVersion
            /// </summary>
            public static readonly FieldFormat ConfigurationDataVersion =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ConfigurationDataVersion,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ConfirmationText
            /// </summary>
            public static readonly FieldFormat ConfirmationText =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ConfirmationText,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ConnectionId
            /// </summary>
            public static readonly FieldFormat ConnectionId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ConnectionId,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ConnectionType
            /// </summary>
            public static readonly FieldFormat ConnectionType =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ConnectionType,
                    Garvanex.Data.AuditRecords.FormatType.Enum, typeof(UserConnectionTypes));

            /// <summary>
            /// CreationTime
            /// </summary>
            public static readonly FieldFormat CreationTime =
                new FieldFormat(Properties.Resources.AuditFieldFormats_CreationTime,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// DatabaseId
            /// </summary>
            public static readonly FieldFormat DatabaseId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_DatabaseId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// DatabaseTitle
            /// </summary>
            public static readonly FieldFormat DatabaseTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_DatabaseTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// DataSourceId
            /// </summary>
            public static readonly FieldFormat DataSourceId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_DataSourceId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// DataSourceTitle
            /// </summary>
            public static readonly FieldFormat DataSourceTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_DataSourceTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// DataVersion
            /// </summary>
            public static readonly FieldFormat DataVersion =
                new FieldFormat(Properties.Resources.AuditFieldFormats_DataVersion,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Date1
            /// </summary>
            public static readonly FieldFormat Date1 =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Date1,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// Date2
            /// </summary>
            public static readonly FieldFormat Date2 =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Date2,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// Date3
            /// </summary>
            public static readonly FieldFormat Date3 =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Date3,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// Destination
            /// </summary>
            public static readonly FieldFormat Destination =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Destination,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Device
            /// </summary>
            public static readonly FieldFormat Device =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Device,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// DeviceId
            /// </summary>
            public static readonly FieldFormat DeviceId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_DeviceId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// DeviceTitle
            /// </summary>
            public static readonly FieldFormat DeviceTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_DeviceTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// DoorId
            /// </summary>
            public static readonly FieldFormat DoorId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_DoorId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// DoorTitle
            /// </summary>
            public static readonly FieldFormat DoorTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_DoorTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Duration
            /// </summary>
            public static readonly FieldFormat Duration =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Duration,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// DurationInSeconds
            /// </summary>
            public static readonly FieldFormat DurationInSeconds =
                new FieldFormat(Properties.Resources.AuditFieldFormats_DurationInSeconds,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Email
            /// </summary>
            public static readonly FieldFormat Email =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Email,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// EndTime
            /// </summary>
            public static readonly FieldFormat EndTime =
                new FieldFormat(Properties.Resources.AuditFieldFormats_EndTime,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// EraserOperation
            /// </summary>
            public static readonly FieldFormat EraserOperation =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Operation,
                    Garvanex.Data.AuditRecords.FormatType.Enum, typeof(Clt.Storage.EraserOperationType));

            /// <summary>
            /// ErrorCode
            /// </summary>
            public static readonly FieldFormat ErrorCode =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ErrorCode,
                    Garvanex.Data.AuditRecords.FormatType.Error);

            /// <summary>
            /// ErrorText
            /// </summary>
            public static readonly FieldFormat ErrorText =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ErrorText,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// EventType
            /// </summary>
            public static readonly FieldFormat EventType =
                new FieldFormat(Properties.Resources.AuditFieldFormats_EventType,
                    Garvanex.Data.AuditRecords.FormatType.Enum, typeof(EventTypes));

            /// <summary>
            /// EventId
            /// </summary>
            public static readonly FieldFormat EventId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_EventId,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ExpectedTime
            /// </summary>
            public static readonly FieldFormat ExpectedTime =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ExpectedTime,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// ExpectedTimeUtc
            /// </summary>
            public static readonly FieldFormat ExpectedTimeUtc =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ExpectedTimeUtc,
                    Garvanex.Data.AuditRecords.FormatType.DateUtc);

            /// <summary>
            /// FailoverClusterId
            /// </summary>
            public static readonly FieldFormat FailoverClusterId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_FailoverClusterId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// FailoverClusterTitle
            /// </summary>
            public static readonly FieldFormat FailoverClusterTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_FailoverClusterTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// FailoverServerId
            /// </summary>
            public static readonly FieldFormat FailoverServerId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_FailoverServerId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// FailoverServerStatus
            /// </summary>
            public static readonly FieldFormat FailoverServerStatus =
                new FieldFormat(Properties.Resources.AuditFieldFormats_FailoverServerStatus,
                    Garvanex.Data.AuditRecords.FormatType.Enum, typeof(FailoverServerStatus));

            /// <summary>
            /// FailoverServerTitle
            /// </summary>
            public static readonly FieldFormat FailoverServerTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_FailoverServerTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// FileGroupMask
            /// </summary>
            public static readonly FieldFormat FileGroupMask =
                new FieldFormat(Properties.Resources.AuditFieldFormats_FileGroupMask,
                    Garvanex.Data.AuditRecords.FormatType.Enum, typeof(BackupFileGroup));

            /// <summary>
            /// FilePath
            /// </summary>
            public static readonly FieldFormat FilePath =
                new FieldFormat(Properties.Resources.AuditFieldFormats_FilePath,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// FilePosition
            /// </summary>
            public static readonly FieldFormat FilePosition =
                new FieldFormat(Properties.Resources.AuditFieldFormats_FilePosition,
                    Garvanex.Data.AuditRecords.FormatType.Hex);

            /// <summary>
            /// Flags
            /// </summary>
            public static readonly FieldFormat Flags =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Flags,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// GroupId
            /// </summary>
            public static readonly FieldFormat GroupId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_GroupId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// GroupName
            /// </summary>
            public static readonly FieldFormat GroupName =
                new FieldFormat(Properties.Resources.AuditFieldFormats_GroupName,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Port
            /// </summary>
            public static readonly FieldFormat Port =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Port,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ItemId
            /// </summary>
            public static readonly FieldFormat ItemId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ItemId,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Items
            /// </summary>
            public static readonly FieldFormat Items =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Items,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ItemTitle
            /// </summary>
            public static readonly FieldFormat ItemTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ItemTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ItemDescription
            /// </summary>
            public static readonly FieldFormat ItemDescription =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ItemDescription,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// LoadingTime
            /// </summary>
            public static readonly FieldFormat LoadingTime =
                new FieldFormat(Properties.Resources.AuditFieldFormats_LoadingTime,
                    Garvanex.Data.AuditRecords.FormatType.TimeSpan);

            /// <summary>
            /// MaximumAllowedUsers
            /// </summary>
            public static readonly FieldFormat MaximumAllowedUsers =
                new FieldFormat(Properties.Resources.AuditFieldFormats_MaximumAllowedUsers,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Message
            /// </summary>
            public static readonly FieldFormat Message =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Message,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// MirroringServerId
            /// </summary>
            public static readonly FieldFormat MirroringServerId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_MirroringServerId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// MirroringServerTitle
            /// </summary>
            public static readonly FieldFormat MirroringServerTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_MirroringServerTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// NewSystemTime
            /// </summary>
            public static readonly FieldFormat NewSystemTime =
                new FieldFormat(Properties.Resources.AuditFieldFormats_NewSystemTime,
                    Garvanex.Data.AuditRecords.FormatType.DateUtc);

            /// <summary>
            /// NotificationChannelId
            /// </summary>
            public static readonly FieldFormat NotificationChannelId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_NotificationChannelId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// NotificationChannelTitle
            /// </summary>
            public static readonly FieldFormat NotificationChannelTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_NotficationChannelTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// NotificationProviderId
            /// </summary>
            public static readonly FieldFormat NotificationProviderId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_NotificationProviderId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// NotificationProviderTitle
            /// </summary>
            public static readonly FieldFormat NotificationProviderTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_NotficationProviderTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Number1
            /// </summary>
            public static readonly FieldFormat Number1 =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Number1,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Number2
            /// </summary>
            public static readonly FieldFormat Number2 =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Number2,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Number3
            /// </summary>
            public static readonly FieldFormat Number3 =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Number3,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// NumberOfHttpErrors
            /// </summary>
            public static readonly FieldFormat NumberOfHttpErrors =
                new FieldFormat(Properties.Resources.AuditFieldFormats_NumberOfHttpErrors,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// NumberOfHttpsErrors
            /// </summary>
            public static readonly FieldFormat NumberOfHttpsErrors =
                new FieldFormat(Properties.Resources.AuditFieldFormats_NumberOfHttpsErrors,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// NumberOfSkippedUsers
            /// </summary>
            public static readonly FieldFormat NumberOfSkippedUsers =
                new FieldFormat(Properties.Resources.AuditFieldFormats_NumberOfSkippedUsers,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// OAuth20AccountName
            /// </summary>
            public static readonly FieldFormat OAuth20AccountName =
                new FieldFormat(Properties.Resources.AuditFieldFormats_OAuth20AccountName,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// OAuth20AccountEmail
            /// </summary>
            public static readonly FieldFormat OAuth20AccountEmail =
                new FieldFormat(Properties.Resources.AuditFieldFormats_OAuth20AccountEmail,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ObjectId
            /// </summary>
            public static readonly FieldFormat ObjectId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ObjectId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// ObjectTitle
            /// </summary>
            public static readonly FieldFormat ObjectTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ObjectTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ObjectType
            /// </summary>
            public static readonly FieldFormat ObjectType =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ObjectType,
                    Garvanex.Data.AuditRecords.FormatType.ObjectType);

            /// <summary>
            /// OldDataVersion
            /// </summary>
            public static readonly FieldFormat OldDataVersion =
                new FieldFormat(Properties.Resources.AuditFieldFormats_OldDataVersion,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// OldSystemTime
            /// </summary>
            public static readonly FieldFormat OldSystemTime =
                new FieldFormat(Properties.Resources.AuditFieldFormats_OldSystemTime,
                    Garvanex.Data.AuditRecords.FormatType.DateUtc);

            /// <summary>
            /// OldFailoverServerStatus
            /// </summary>
            public static readonly FieldFormat OldFailoverServerStatus =
                new FieldFormat(Properties.Resources.AuditFieldFormats_OldFailoverServerStatus,
                    Garvanex.Data.AuditRecords.FormatType.Enum, typeof(FailoverServerStatus));

            /// <summary>
            /// OpenVcaNotificationMessage
            /// </summary>
            public static readonly FieldFormat OpenVcaNotificationMessage =
                new FieldFormat(Properties.Resources.AuditFieldFormats_OpenVcaNotificationMessage,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// OpenVcaNotificationType
            /// </summary>
            public static readonly FieldFormat OpenVcaNotificationType =
                new FieldFormat(Properties.Resources.AuditFieldFormats_OpenVcaNotificationType,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ParameterCount
            /// </summary>
            public static readonly FieldFormat ParameterCount =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ParameterCount,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Permissions
            /// </summary>
            public static readonly FieldFormat Permissions =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Permissions,
                    Garvanex.Data.AuditRecords.FormatType.EnumFlag, typeof(UserPermissions));

            /// <summary>
            /// ProblemFileErrorCode
            /// </summary>
            public static readonly FieldFormat ProblemFileErrorCode =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ProblemFileErrorCode,
                    Garvanex.Data.AuditRecords.FormatType.Error);

            /// <summary>
            /// ProblemFilePath
            /// </summary>
            public static readonly FieldFormat ProblemFilePath =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ProblemFilePath,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Reason
            /// </summary>
            public static readonly FieldFormat Reason =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Reason,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Reason
            /// </summary>
            public static readonly FieldFormat ReasonCode =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Reason,
                    Garvanex.Data.AuditRecords.FormatType.Error);

            /// <summary>
            /// RecordingServerId
            /// </summary>
            public static readonly FieldFormat RecordingServerId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_RecordingServerId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// RecordingServerTitle
            /// </summary>
            public static readonly FieldFormat RecordingServerTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_RecordingServerTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// RemoteAddress
            /// </summary>
            public static readonly FieldFormat RemoteAddress =
                new FieldFormat(Properties.Resources.AuditFieldFormats_RemoteAddress,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// RemoteServerId
            /// </summary>
            public static readonly FieldFormat RemoteServerId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_RemoteServerId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// RepeatCount
            /// </summary>
            public static readonly FieldFormat RepeatCount =
                new FieldFormat(Properties.Resources.AuditFieldFormats_RepeatCount,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ResourceId
            /// </summary>
            public static readonly FieldFormat ResourceId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ResourceId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// ResourceId1
            /// </summary>
            public static readonly FieldFormat ResourceId1 =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ResourceId1,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ResourceId2
            /// </summary>
            public static readonly FieldFormat ResourceId2 =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ResourceId2,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ResourceTitle
            /// </summary>
            public static readonly FieldFormat ResourceTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ResourceTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ResourceTitle1
            /// </summary>
            public static readonly FieldFormat ResourceTitle1 =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ResourceTitle1,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ResourceTitle2
            /// </summary>
            public static readonly FieldFormat ResourceTitle2 =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ResourceTitle2,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// RestartReason
            /// </summary>
            public static readonly FieldFormat RestartReason =
                new FieldFormat(Properties.Resources.AuditFieldFormats_RestartReason,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// RestartTime
            /// </summary>
            public static readonly FieldFormat RestartTime =
                new FieldFormat(Properties.Resources.AuditFieldFormats_RestartTime,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// ResultCode
            /// </summary>
            public static readonly FieldFormat ResultCode =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ResultCode,
                    Garvanex.Data.AuditRecords.FormatType.Error);

            /// <summary>
            /// RuleId
            /// </summary>
            public static readonly FieldFormat RuleId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_RuleId,
                    Garvanex.Data.AuditRecords.FormatType.ObjectId, typeof(EventActionRule));

            /// <summary>
            /// Screen
            /// </summary>
            public static readonly FieldFormat Screen =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Screen,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// SearchCriteria
            /// </summary>
            public static readonly FieldFormat SearchCriteria =
                new FieldFormat(Properties.Resources.AuditFieldFormats_SearchCriteria,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ServerId
            /// </summary>
            public static readonly FieldFormat ServerId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ServerId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// SecurityToken
            /// </summary>
            public static readonly FieldFormat SecurityToken =
                new FieldFormat(Properties.Resources.AuditFieldFormats_SecurityToken,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ServerTitle
            /// </summary>
            public static readonly FieldFormat ServerTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ServerTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// SessionId
            /// </summary>
            public static readonly FieldFormat SessionId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_SessionId,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// SourceId
            /// </summary>
            public static readonly FieldFormat SourceId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_SourceId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// SourceTitle
            /// </summary>
            public static readonly FieldFormat SourceTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_SourceTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// StartTime
            /// </summary>
            public static readonly FieldFormat StartTime =
                new FieldFormat(Properties.Resources.AuditFieldFormats_StartTime,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// Statistics
            /// </summary>
            public static readonly FieldFormat Statistics =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Statisctics,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// StorageDirectoryId
            /// </summary>
            public static readonly FieldFormat StorageDirectoryId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_StorageDirectoryId,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// StorageDirectoryTitle
            /// </summary>
            public static readonly FieldFormat StorageDirectoryTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_StorageDirectoryTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// StorageId
            /// </summary>
            public static readonly FieldFormat StorageId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_StorageId,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// StorageTitle
            /// </summary>
            public static readonly FieldFormat StorageTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_StorageTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// StreamType
            /// </summary>
            public static readonly FieldFormat StreamType =
                new FieldFormat(Properties.Resources.AuditFieldFormats_StreamType,
                    Garvanex.Data.AuditRecords.FormatType.Enum, typeof(RecordingStreamTypes));

            /// <summary>
            /// TargetId
            /// </summary>
            public static readonly FieldFormat TargetId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_TargetId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// TargetServerId
            /// </summary>
            public static readonly FieldFormat TargetServerId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_TargetServerId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// TargetServerTitle
            /// </summary>
            public static readonly FieldFormat TargetServerTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_TargetServerTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// TargetTitle
            /// </summary>
            public static readonly FieldFormat TargetTitle =
                new FieldFormat(Properties.Resources.AuditFieldFormats_TargetTitle,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Text1
            /// </summary>
            public static readonly FieldFormat Text1 =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Text1,
	                Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Text2
            /// </summary>
            public static readonly FieldFormat Text2 =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Text2,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Text3
            /// </summary>
            public static readonly FieldFormat Text3 =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Text3,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// Time
            /// </summary>
            public static readonly FieldFormat Time =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Time,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// TimeFrom
            /// </summary>
            public static readonly FieldFormat TimeFrom =
                new FieldFormat(Properties.Resources.AuditFieldFormats_TimeFrom,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// TimeTo
            /// </summary>
            public static readonly FieldFormat TimeTo =
                new FieldFormat(Properties.Resources.AuditFieldFormats_TimeTo,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// UpdatedFields
            /// </summary>
            public static readonly FieldFormat UpdatedFields =
                new FieldFormat(Properties.Resources.AuditFieldFormats_UpdatedFields,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// UserId
            /// </summary>
            public static readonly FieldFormat UserId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_UserId,
                    Garvanex.Data.AuditRecords.FormatType.ResourceId);

            /// <summary>
            /// UserName
            /// </summary>
            public static readonly FieldFormat UserName =
                new FieldFormat(Properties.Resources.AuditFieldFormats_UserName,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// ExpirationDate
            /// </summary>
            public static readonly FieldFormat ExpirationDate =
                new FieldFormat(Properties.Resources.AuditFieldFormats_ExpirationDate,
                    Garvanex.Data.AuditRecords.FormatType.Date);

            /// <summary>
            /// UserProfileAdministrationPermissionsNew
            /// </summary>
            public static readonly FieldFormat UserProfileAdministrationPermissionsNew =
                new FieldFormat(Properties.Resources.AuditFieldFormats_NewPermissions,
                    Garvanex.Data.AuditRecords.FormatType.EnumFlag, typeof(AdminPermissions));
            /// <summary>
            /// UserProfileAdministrationPermissionsOld
            /// </summary>
            public static readonly FieldFormat UserProfileAdministrationPermissionsOld =
                new FieldFormat(Properties.Resources.AuditFieldFormats_OldPermissions,
                    Garvanex.Data.AuditRecords.FormatType.EnumFlag, typeof(AdminPermissions));

            /// <summary>
            /// UserProfileClientPermissionsNew
            /// </summary>
            public static readonly FieldFormat UserProfileClientPermissionsNew =
                new FieldFormat(Properties.Resources.AuditFieldFormats_NewPermissions,
                    Garvanex.Data.AuditRecords.FormatType.EnumFlag, typeof(GlobalUserPermissions));
            /// <summary>
            /// UserProfileClientPermissionsOld
            /// </summary>
            public static readonly FieldFormat UserProfileClientPermissionsOld =
                new FieldFormat(Properties.Resources.AuditFieldFormats_OldPermissions,
                    Garvanex.Data.AuditRecords.FormatType.EnumFlag, typeof(GlobalUserPermissions));

            /// <summary>
            /// Version
            /// </summary>
            public static readonly FieldFormat Version =
                new FieldFormat(Properties.Resources.AuditFieldFormats_Version,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// WindowsUsername
            /// </summary>
            public static readonly FieldFormat WindowsUsername =
                new FieldFormat(Properties.Resources.AuditFieldFormats_WindowsUsername,
                    Garvanex.Data.AuditRecords.FormatType.Default);
            
            /// <summary>
            /// CounterId
            /// </summary>
            public static readonly FieldFormat CounterId =
                new FieldFormat(Properties.Resources.AuditFieldFormats_CounterId,
                    Garvanex.Data.AuditRecords.FormatType.Default);

            /// <summary>
            /// CommandCode
            /// </summary>
            public static readonly FieldFormat CommandCode =
                new FieldFormat(Properties.Resources.AuditFieldFormats_CommandCode,
                    Garvanex.Data.AuditRecords.FormatType.Enum, typeof(AccessControlDoorActionCodes));
        }

        #endregion
    }
}
