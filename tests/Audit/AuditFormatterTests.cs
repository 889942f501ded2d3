/*
 * Checks how the audit formatter turns an AuditRecord into two dictionaries keyed by
 * AuditRecordFieldType. FormatNames gives each shown field's label and FormatValues gives its
 * text, with ids resolved by the shell's audit helper against the session the base class signs in.
 * Both calls must give the same keys in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using CentralServer.Audit;
using Garvanex.Data;
using Garvanex.Data.AuditRecords;
using Garvanex.Shell;
using Garvanex.Shell.Views.TableViews.Audit;
using Garvanex.Tests.Shell;
using Xunit;

namespace Garvanex.Tests.Audit
{
    /// <summary>
    /// 002's audit record formatter: the layout of each event kind, its labels, and its values as
    /// the shell's audit helper shows them.
    /// </summary>
    public class AuditFormatterTests : StandInSessionTest
    {
        private static readonly IAuditRecordFormatter Formatter = AuditRecordFormatter.Default;

        /// <summary>
        /// Resource ids show as names from the signed-in session's cache, as in the program.
        /// </summary>

        private static IDictionary<AuditRecordFieldType, string> Values(AuditRecord record)
        {
            return Formatter.FormatValues(record, ShellAuditFormatterHelper.Default);
        }

        [Fact]
        public void AChannelEventShowsTheUserTheChannelByNameAndTheConnection()
        {
            var record = new AuditRecord
            {
                EventId = EventType.CameraPlayStart, UserId = Session.User.Id, UserName = "admin", ResourceId1 = 987654,
                ResourceTitle1 = "Gate", RemoteAddress = "client-host", ConnectionType = 2, ConnectionId = 41, Text1 = "not shown"
            };

            var names = Formatter.FormatNames(record);
            var values = Values(record);

            // The layout picks both which slots show and their order. Text1 is set on the record
            // but has no label, so it is left out, and the arrays are compared in enumeration
            // order.
            Assert.Equal(new[] { "User ID", "User name", "Channel ID", "Channel title", "Remote address", "Connection type", "Connection ID" },
                         names.Values.ToArray());
            // Labels and values would not line up by position unless both calls give the same keys
            // in the same order.
            Assert.Equal(names.Keys, values.Keys);
            // UserId resolves to the signed-in user's name, admin. Id 987654 is not in the cache,
            // so the channel shows as Missing (987654). The connection fields show as plain
            // numbers.
            Assert.Equal(new[] { "admin", "admin", "Missing (987654)", "Gate", "client-host", "2", "41" }, values.Values.ToArray());
        }

        [Fact]
        public void EventsWithoutFieldsGiveEmptyLayouts()
        {
            // Text1 and Result are set to show that filled slots are still dropped when the event
            // kind has no fields.
            var record = new AuditRecord { EventId = EventType.LicenseActivated, Text1 = "ignored", Result = 5 };

            Assert.Empty(Formatter.FormatNames(record));
            Assert.Empty(Values(record));
        }

        [Fact]
        public void AnUnknownEventShowsEverySlotWithResourceIdsAsNumbersAndTheResultAsError()
        {
            // Cast 100000 gives an event kind with no layout of its own, so every slot is shown.
            var record = new AuditRecord { EventId = (EventType)100000, ResourceId1 = 987654, Date1 = 1.5, Result = (int)Error.LoginFailed };

            var names = Formatter.FormatNames(record);
            var values = Values(record);

            // Only the set of keys is checked. Sorting puts them in ascending order, as
            // Enum.GetValues lists its members.
            Assert.Equal(Enum.GetValues(typeof(AuditRecordFieldType)).Cast<AuditRecordFieldType>().Except(new[] { AuditRecordFieldType.None }),
                         names.Keys.OrderBy(x => x));
            Assert.Equal("Resource ID 1", names[AuditRecordFieldType.ResourceId1]);
            // The id is not looked up here, so it shows as 987654 rather than as Missing (987654).
            Assert.Equal("987654", values[AuditRecordFieldType.ResourceId1]);
            Assert.Equal("Result code", names[AuditRecordFieldType.Result]);
            Assert.Equal(CSException.GetErrorMessage((int)Error.LoginFailed), values[AuditRecordFieldType.Result]);
        }

        [Fact]
        public void PermissionsOfARuleAreFlagsOfUserPermissionsThatNoSlotHolds()
        {
            var record = new AuditRecord { EventId = EventType.AddRule, ResourceId1 = 5, Number1 = 3 };

            // No record slot holds the permissions, so their format sits under the None key and
            // reads a value as UserPermissions flags.
            FieldFormat permissions = AuditEventHelpers.GetEventInfo(EventType.AddRule).Fields[AuditRecordFieldType.None];

            Assert.Equal("Permissions", Formatter.FormatNames(record)[AuditRecordFieldType.None]);
            Assert.Equal(FormatType.EnumFlag, permissions.FormatType);
            Assert.Equal(typeof(UserPermissions), permissions.ValueType);
            // With no slot behind it the value stays empty, even though Number1 is 3.
            Assert.Equal(string.Empty, Values(record)[AuditRecordFieldType.None]);
        }

        [Fact]
        public void SpecialLayoutsLabelAndFormatTheirSlotsTheirOwnWay()
        {
            // Ping: the result is labelled as the reason but still shown as an error.
            var ping = new AuditRecord { EventId = EventType.Ping, RemoteAddress = "client-host", UserName = "admin", Result = (int)Error.LoginFailed };
            Assert.Equal("Reason", Formatter.FormatNames(ping)[AuditRecordFieldType.Result]);
            Assert.Equal(CSException.GetErrorMessage((int)Error.LoginFailed), Values(ping)[AuditRecordFieldType.Result]);

            // A configuration change's Date1 is its loading time, a span in days.
            var change = new AuditRecord { EventId = EventType.ConfigurationChanged, Number1 = 4, Number2 = 3, Date1 = 1.25 };
            Assert.Equal("Loading time", Formatter.FormatNames(change)[AuditRecordFieldType.Date1]);
            // A Date1 of 1.25 days is 1 day plus 0.25 × 24 = 6 hours, so it shows as 1d 06:00:00.
            Assert.Equal("1d 06:00:00", Values(change)[AuditRecordFieldType.Date1]);
        }

        [Fact]
        public void FillingALayoutIntoADictionaryThatHoldsOneOfItsFieldsThrows()
        {
            var format = new Dictionary<AuditRecordFieldType, FieldFormat>
            {
                { AuditRecordFieldType.UserName, new FieldFormat("Name", FormatType.Default) }
            };

            // FillFormat adds ClientLogin's fields to the given dictionary. UserName is already a
            // key, so the add throws instead of overwriting it.
            Assert.Throws<ArgumentException>(() => AuditRecordFormatter.FillFormat(EventType.ClientLogin, format));
        }
    }
}
