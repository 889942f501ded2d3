using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using CentralServer.Audit;

namespace Garvanex.Data.AuditRecords
{
    /// <summary>
    /// The fields an audit event shows, and the values of an audit record's fields.
    /// </summary>
    public static class AuditEventHelpers
    {
        private static readonly ConcurrentDictionary<EventType, AuditEventInfo> _eventInfos =
            new ConcurrentDictionary<EventType, AuditEventInfo>();

        /// <summary>
        /// The layout of an event, built once from the formatter's table.
        /// </summary>
        public static AuditEventInfo GetEventInfo(EventType eventType)
        {
            return _eventInfos.GetOrAdd(eventType, x =>
            {
                var fields = new Dictionary<AuditRecordFieldType, FieldFormat>();
                AuditRecordFormatter.FillFormat(x, fields);
                return new AuditEventInfo(fields);
            });
        }

        /// <summary>
        /// The value of one field of a record; null for <see cref="AuditRecordFieldType.None"/>,
        /// a field that no slot of the record holds.
        /// </summary>
        public static object GetValue(AuditRecord record, AuditRecordFieldType field)
        {
            switch (field)
            {
                case AuditRecordFieldType.None:
                    return null;
                case AuditRecordFieldType.UserId:
                    return record.UserId;
                case AuditRecordFieldType.UserName:
                    return record.UserName;
                case AuditRecordFieldType.ResourceId1:
                    return record.ResourceId1;
                case AuditRecordFieldType.ResourceTitle1:
                    return record.ResourceTitle1;
                case AuditRecordFieldType.ResourceId2:
                    return record.ResourceId2;
                case AuditRecordFieldType.ResourceTitle2:
                    return record.ResourceTitle2;
                case AuditRecordFieldType.Text1:
                    return record.Text1;
                case AuditRecordFieldType.Text2:
                    return record.Text2;
                case AuditRecordFieldType.Text3:
                    return record.Text3;
                case AuditRecordFieldType.Number1:
                    return record.Number1;
                case AuditRecordFieldType.Number2:
                    return record.Number2;
                case AuditRecordFieldType.Number3:
                    return record.Number3;
                case AuditRecordFieldType.Date1:
                    return record.Date1;
                case AuditRecordFieldType.Date2:
                    return record.Date2;
                case AuditRecordFieldType.Date3:
                    return record.Date3;
                case AuditRecordFieldType.RemoteAddress:
                    return record.RemoteAddress;
                case AuditRecordFieldType.ConnectionType:
                    return record.ConnectionType;
                case AuditRecordFieldType.ConnectionId:
                    return record.ConnectionId;
                case AuditRecordFieldType.Result:
                    return record.Result;
                default:
                    throw new ArgumentOutOfRangeException(nameof(field), field, null);
            }
        }
    }

    /// <summary>
    /// What the client knows of an audit event: the fields it shows, with their labels and formats.
    /// </summary>
    public class AuditEventInfo
    {
        public AuditEventInfo(IDictionary<AuditRecordFieldType, FieldFormat> fields)
        {
            Fields = fields;
        }

        public IDictionary<AuditRecordFieldType, FieldFormat> Fields { get; }
    }
}
