/*
 * Drives the server-object and recording editors the way a user would and checks what reaches the
 * data store. Most tests go through Edit, which builds an editor's pages, opens an object by id (0
 * for a new one), shows it in a window so its controls bind, runs a fill callback and accepts. The
 * returned editor's Result tells whether the save was applied and gives the new id, which a second
 * Edit call reopens to check that the values come back. Modal add dialogs are answered by
 * AnswerDialog, whose UI-thread timer finds the open dialog while the command blocks. The
 * remaining tests build dialog view models, table items and the archive aggregator directly from
 * fixed inputs and check the expected outputs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.ViewModels.DetailViewModels.Network;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Network;
using Garvanex.Shell.Views.DetailViews.RecordingConfig;
using Garvanex.Shell.Views.DetailViews.RecordingProfile;
using Garvanex.Shell.Views.DetailViews.RecordingSchedule;
using Garvanex.Shell.Views.DetailViews.ServerStorage;
using Garvanex.Shell.Views.DetailViews.UserCalendar;
using Garvanex.Infrastructure.Bindings.Filters;
using Garvanex.Shell.Views.DetailViews.UserGroupLdap;
using Garvanex.Shell.Views.TableViews.Monitoring;
using MonitorServers = Garvanex.Shell.Views.TableViews.Monitoring.Servers;
using Garvanex.Shell.Views.TableViews.Monitoring.Storages;
using CentralServer.ArchiveStatistic;
using Garvanex.Shell.Views.Wizards.InitialSetup.Users;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The server's object editors (networks, storages) and the recording editors, opened as the
    /// tables open them, saving to and reading back from the server stand-in.
    /// </summary>
    public class ServerRecordingPagesTests : StandInSessionTest
    {

        /// <summary>
        /// Opens the object (0: a new one) in its editor with its pages shown in a window, lets the
        /// test fill it, and presses OK.
        /// </summary>
        private static ICSObjectViewModel Edit(BaseObjectView view, int id, Action<BaseObjectViewModel> fill, Func<ResourceContext> context = null)
        {
            // Pages are created before the view model is read, so the page view models that fill
            // later fetches with GetViewModel are in place when Open loads the object.
            view.CreatePages();
            var editor = (BaseObjectViewModel)view.ViewModel;
            ((ICSObjectViewModel)editor).Open(id, context?.Invoke());
            // The form is disposed only after the editor has been closed, so every page control
            // stays alive while fill runs.
            using (var form = new Form())
            {
                // The wrapper in dialog-button mode is how an editor is shown as a dialog; adding
                // it to a shown form gives the pages real controls bound to their view models.
                form.Controls.Add(new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons });
                form.Show();
                // Pumping the message queue once lets the shown controls finish creating and
                // binding before the callback changes any values.
                Application.DoEvents();
                fill(editor);
                // Closing with true accepts, as pressing OK does: the editor validates and saves,
                // and Result records whether the save was applied. A refused save leaves IsApplied
                // false rather than throwing, which the tests of refused input rely on.
                editor.Close(true);
            }

            // The editor is returned so the caller can read Result.IsApplied and Result.Id, the id
            // that a second Edit call reopens.
            return (ICSObjectViewModel)editor;
        }

        [Fact]
        public void ANewNetworkIsStoredWithItsMaskAndAddressAndReopensWithThem()
        {
            // Checks that the network type has a registered editor, so a table would open this
            // same view.
            Assert.True(Utils.HasEditor(CSObjectTypes.Network));
            // The first pass creates the network; its Details page takes the title, mask and
            // public address as typed text.
            var editor = Edit(new NetworkView(), 0, x =>
            {
                var page = x.GetViewModel<NetworkDetailViewModel>(PageViewType.Details);
                page.Title = "Branch";
                page.LocalMask = "10.1.0.0/16";
                page.PublicIp = "branch.example.org";
            });
            Assert.True(editor.Result.IsApplied);

            // Reopening by the stored id through a fresh view shows that the values came back from
            // the store, not from the first editor's memory.
            Edit(new NetworkView(), editor.Result.Id, x =>
            {
                var page = x.GetViewModel<NetworkDetailViewModel>(PageViewType.Details);
                Assert.Equal("Branch", page.Title);
                Assert.Equal("10.1.0.0/16", page.LocalMask);
                Assert.Equal("branch.example.org", page.PublicIp);
            });
        }

        [Fact]
        public void ANetworkWithABlankTitleIsNotSaved()
        {
            // A title of a single space counts as blank, so the accept is refused and nothing is
            // applied.
            var editor = Edit(new NetworkView(), 0, x => x.GetViewModel<NetworkDetailViewModel>(PageViewType.Details).Title = " ");

            Assert.False(editor.Result.IsApplied);
        }

        [Fact]
        public void ANewStorageBelongsToTheContextsServerAndKeepsItsTitle()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.ServerStorage));
            // The built-in central server is loaded to act as the context the new storage is
            // created under.
            var server = Session.DataManager.LoadObjectEx<global::CentralServer.Server>(SystemId.BuiltInCentralServerId);
            var editor = Edit(new ServerStorageView(), 0,
                x => x.GetViewModel<ServerStorageDetailViewModel>(PageViewType.Details).Title = "Archive A",
                () => new ResourceContext { Server = server });

            // Read back from the data manager, the server id comes from the context, since the
            // fill callback set only the title.
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.ServerStorage>(editor.Result.Id);
            Assert.Equal("Archive A", stored.Title);
            Assert.Equal(SystemId.BuiltInCentralServerId, stored.ServerId);
        }

        [Fact]
        public void ANewRecordingProfileStoresItsStreamsAndLimitsAndReopensWithThem()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.RecordingProfile));
            // Continuous motion and alert video are switched on; alert video must make the
            // frame-rate limit available before the limit itself is switched on.
            var editor = Edit(new RecordingProfileView(), 0, x =>
            {
                var page = x.GetViewModel<RecordingProfileDetailViewModel>(PageViewType.Details);
                page.Title = "Night";
                page.IsContinousMotionSteamRecordingEnabled = true;
                page.IsAlertVideoStreamRecordingEnabled = true;
                Assert.True(page.CanAlertLimitFrameRateBeEnabled);
                page.IsAlertLimitFrameRateEnabled = true;
                page.AlertFrameRateLimit = 12.5;
                page.PostRecordingInterval = 30;
            });
            Assert.True(editor.Result.IsApplied);

            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.RecordingProfile>(editor.Result.Id);
            // Each set of enabled streams is stored as a Streams value: continuous motion alone
            // gives Motion, and alert video alone gives Video.
            Assert.Equal(global::CentralServer.RecordingProfile.Streams.Motion, stored.ContinuousStreams);
            Assert.Equal(global::CentralServer.RecordingProfile.Streams.Video, stored.AlertStreams);
            Assert.Equal(12.5, stored.AlertFrameRateLimit);
            // The title, the limit switch and the post-recording interval are checked on the
            // reopened page rather than on the stored object.
            Edit(new RecordingProfileView(), stored.Id, x =>
            {
                var page = x.GetViewModel<RecordingProfileDetailViewModel>(PageViewType.Details);
                Assert.Equal("Night", page.Title);
                Assert.True(page.IsAlertLimitFrameRateEnabled);
                Assert.Equal(30, page.PostRecordingInterval);
            });
        }

        [Fact]
        public void ContinuousVideoTakesOverAlertVideoAndItsFrameRateLimit()
        {
            // Order matters here: alert video and its limit are set first, then continuous video
            // is switched on, which must turn the alert video and its limit off again.
            var editor = Edit(new RecordingProfileView(), 0, x =>
            {
                var page = x.GetViewModel<RecordingProfileDetailViewModel>(PageViewType.Details);
                page.Title = "Always";
                page.IsAlertVideoStreamRecordingEnabled = true;
                page.IsAlertLimitFrameRateEnabled = true;
                page.AlertFrameRateLimit = 5;
                page.IsContinousVideoStreamRecordingEnabled = true;
                Assert.False(page.CanAlertLimitFrameRateBeEnabled);
            });

            // In the stored result continuous is Video, alert streams are None, and the frame-rate
            // limit is written as 0 instead of the 5 that was typed.
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.RecordingProfile>(editor.Result.Id);
            Assert.Equal(global::CentralServer.RecordingProfile.Streams.Video, stored.ContinuousStreams);
            Assert.Equal(global::CentralServer.RecordingProfile.Streams.None, stored.AlertStreams);
            Assert.Equal(0, stored.AlertFrameRateLimit);
        }

        [Fact]
        public void ARecordingConfigurationIsSavedOnlyWithItsControllerAndReopensWithIt()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.ReadableRecordingConfiguration));
            // A profile added to the store serves as the controller resource the configuration
            // needs.
            var profile = Add(new global::CentralServer.RecordingProfile { Title = "Day" });
            // Without a controller the same title is refused, so this first editor's Result is not
            // applied.
            var refused = Edit(new RecordingConfigView(), 0, x => x.GetViewModel<RecordingConfigurationDetailViewModel>(PageViewType.Details).Title = "Lobby");
            Assert.False(refused.Result.IsApplied);

            var editor = Edit(new RecordingConfigView(), 0, x =>
            {
                var page = x.GetViewModel<RecordingConfigurationDetailViewModel>(PageViewType.Details);
                page.Title = "Lobby";
                page.MaxDuration = 14;
                page.PrerecordingInterval = 5;
                // The controller is given as the resource id of the profile added above.
                page.ControllerResourceId = profile.Id;
            });
            Assert.True(editor.Result.IsApplied);

            // Reopening checks that the duration, the pre-recording interval and the controller id
            // all come back.
            Edit(new RecordingConfigView(), editor.Result.Id, x =>
            {
                var page = x.GetViewModel<RecordingConfigurationDetailViewModel>(PageViewType.Details);
                Assert.Equal("Lobby", page.Title);
                Assert.Equal(14, page.MaxDuration);
                Assert.Equal(5, page.PrerecordingInterval);
                Assert.Equal(profile.Id, page.ControllerResourceId);
            });
        }

        /// <summary>
        /// Runs a page's add or edit command, answering the dialog it opens and accepting it.
        /// </summary>
        private static void AnswerDialog<T>(Garvanex.Infrastructure.Bindings.Commands.ICommand command, Action<T> answer)
        {
            // This is a Windows Forms timer, so its ticks run on the UI thread inside the modal
            // loop the command starts, checking for open dialogs every 200 ms. Disposing it when
            // the using block ends stops it once the command has returned.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied to a list first, because accepting a dialog closes
                    // it and changes Application.OpenForms while the loop runs.
                    foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().ToList())
                    {
                        // The dialog's view model is cast to the type the caller expects; answer
                        // sets its fields before OK is clicked, which runs the dialog's own
                        // checks.
                        answer((T)dialog.DialogViewModel);
                        dialog.AcceptButton.PerformClick();
                    }
                };
                timer.Start();
                // Execute blocks until the dialog closes, so the answer has to come from the timer
                // rather than from code after this call.
                command.Execute(null);
            }
        }

        /// <summary>
        /// Runs the schedule page's add or edit command, answering the slot dialog with the day,
        /// time and profile given.
        /// </summary>
        private static void RunSlotDialog(Garvanex.Infrastructure.Bindings.Commands.ICommand command, int day, TimeSpan time, IResource profile)
        {
            // A null profile leaves the slot without a recording profile.
            AnswerDialog<RecordingScheduleItemViewModel>(command, slot =>
            {
                slot.Day = day;
                // Only the time of day matters; today's date is added because the dialog's Time is
                // a DateTime.
                slot.Time = DateTime.Today + time;
                slot.RecordingProfile = profile;
            });
        }

        [Fact]
        public void ANewUserCalendarStoresItsDaysAndReopensWithThem()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.UserCalendar));
            var christmas = new DateTime(2025, 12, 25);
            var editor = Edit(new UserCalendarView(), 0, x =>
            {
                x.GetViewModel<UserCalendarDetailViewModel>(PageViewType.Details).Title = "Holidays";
                // The calendar's days are on a separate page, reached by its page type.
                var days = x.GetViewModel<DaysPageViewModel>(PageViewType.RecordingScheduleDays).DayItems;
                // A fixed date is added through the days page's dialog and mapped to day 0.
                AnswerDialog<DayItemViewModel>(days.AddCommand, day => { day.Date = christmas; day.Day = 0; });
            });
            Assert.True(editor.Result.IsApplied);

            // Read back, GetDayMapping maps each stored date to its day number, and the added date
            // maps to 0.
            var stored = Session.DataManager.LoadObjectEx<UserCalendar>(editor.Result.Id);
            Assert.Equal(0, stored.GetDayMapping()[christmas]);
            Edit(new UserCalendarView(), stored.Id, x =>
            {
                Assert.Equal("Holidays", x.GetViewModel<UserCalendarDetailViewModel>(PageViewType.Details).Title);
                // Single also checks that reopening shows exactly the one day that was added.
                var day = x.GetViewModel<DaysPageViewModel>(PageViewType.RecordingScheduleDays).DayItems.Items.Single();
                Assert.Equal(christmas, day.Date);
            });
        }

        [Fact]
        public void TheDayDialogRefusesADateTheCalendarHasAndWritesTheDayOnlyWhenAccepted()
        {
            // There are two existing days and the dialog edits the second, so that entry's date
            // and day may change only when OK passes.
            var items = new System.Collections.Generic.List<DayItem>
            {
                new DayItem { Date = new DateTime(2025, 12, 25), Day = 0 },
                new DayItem { Date = new DateTime(2025, 12, 26), Day = 6 }
            };
            // Items is the calendar's whole list, which the dialog checks dates against;
            // RecordingScheduleItem is the entry it writes back to.
            var dialog = new DayItemViewModel { Items = items, RecordingScheduleItem = items[1] };
            // FieldNames supplies the label the error text starts with, so the message reads as
            // asserted below.
            dialog.FieldNames[nameof(dialog.Date)] = "Date";
            // Taking the first item's date makes the date a duplicate of another entry.
            dialog.Date = items[0].Date;
            dialog.Day = 3;
            // OK is refused here: the error is kept on the Date property, and the edited item
            // keeps its old date and day 6.
            dialog.OkCommand.Execute(null);
            // The dialog reports a property's error by filling a DevExpress ErrorInfo through
            // GetPropertyError.
            var error = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
            dialog.GetPropertyError(nameof(dialog.Date), error);
            Assert.Equal("Date must be unique.", error.ErrorText);
            Assert.Equal(new DateTime(2025, 12, 26), items[1].Date);
            Assert.Equal(6, items[1].Day);

            // Keeping its own date passes.
            dialog.Date = items[1].Date;
            // With the entry's own date the uniqueness check passes, and only now is day 3 written
            // to the item.
            dialog.OkCommand.Execute(null);
            Assert.Equal(3, items[1].Day);
        }

        [Fact]
        public void ANewRecordingScheduleStoresItsSlotsAndReopensWithThem()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.RecordingSchedule));
            // A stored profile to assign to the first slot.
            var profile = Add(new global::CentralServer.RecordingProfile { Title = "Day" });
            var editor = Edit(new RecordingScheduleView(), 0, x =>
            {
                var page = x.GetViewModel<RecordingScheduleDetailViewModel>(PageViewType.Details);
                page.Title = "Office hours";
                // The first slot is day 1 at 08:30 with the added profile; the second runs every
                // day at 20:00 with no profile.
                RunSlotDialog(page.AddItemCommand, 1, new TimeSpan(8, 30, 0), profile);
                RunSlotDialog(page.AddItemCommand, ScheduleItem.EveryDay, new TimeSpan(20, 0, 0), null);
            });
            Assert.True(editor.Result.IsApplied);

            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.RecordingSchedule>(editor.Result.Id);
            // Slots keep the order they were added in, and the slot with no profile is stored with
            // resource id 0.
            Assert.Equal(new[] { profile.Id, 0 }, stored.Items.Select(x => x.RecordingProfileResourceId).ToArray());
            Edit(new RecordingScheduleView(), stored.Id, x =>
            {
                var page = x.GetViewModel<RecordingScheduleDetailViewModel>(PageViewType.Details);
                Assert.Equal("Office hours", page.Title);
                // Reopened, the page turns the stored values back into the same days and local
                // times of day.
                Assert.Equal(new[] { 1, ScheduleItem.EveryDay }, page.Items.Select(i => i.Day).ToArray());
                Assert.Equal(new[] { new TimeSpan(8, 30, 0), new TimeSpan(20, 0, 0) }, page.Items.Select(i => i.Time.TimeOfDay).ToArray());
            });
        }

        [Fact]
        public void TwoSlotsAtTheSameTimeAreRefused()
        {
            var editor = Edit(new RecordingScheduleView(), 0, x =>
            {
                var page = x.GetViewModel<RecordingScheduleDetailViewModel>(PageViewType.Details);
                page.Title = "Twice";
                // The same day and time twice: the editor refuses to save, so nothing is applied.
                RunSlotDialog(page.AddItemCommand, 2, new TimeSpan(9, 0, 0), null);
                RunSlotDialog(page.AddItemCommand, 2, new TimeSpan(9, 0, 0), null);
            });

            Assert.False(editor.Result.IsApplied);
        }

        [Fact]
        public void AWeekdaySlotIsStoredWithinTheWeekAndADailySlotPastIt()
        {
            // The expected values are computed from the local UTC offset in seconds, so the
            // assertions hold in any time zone.
            var offset = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalSeconds;
            var weekday = new RecordingScheduleItem();
            // OK writes the slot into the RecordingScheduleItem that was passed to the dialog's
            // constructor.
            var dialog = new RecordingScheduleItemViewModel(weekday) { Day = 6, Time = DateTime.Today + new TimeSpan(23, 0, 0) };
            dialog.OkCommand.Execute(null);
            // Day 6 at 23:00 is 6 × 86400 + 23 × 3600 = 601200 seconds into the week; the offset
            // is subtracted and the result wrapped into 604800. At UTC+1 that gives 597600; at
            // UTC-2 it gives 608400, which wraps to 3600.
            Assert.Equal(((6 * 86400 + 23 * 3600 - offset) % 604800 + 604800) % 604800, weekday.Time);

            var daily = new RecordingScheduleItem();
            dialog = new RecordingScheduleItemViewModel(daily) { Day = ScheduleItem.EveryDay, Time = DateTime.Today + new TimeSpan(1, 0, 0) };
            dialog.OkCommand.Execute(null);
            // A daily slot is stored past the week: 604800 plus the UTC time of day wrapped into
            // 86400. At UTC+2, 01:00 gives 3600 - 7200 = -3600, which wraps to 82800, for a total
            // of 687600.
            Assert.Equal(7 * 86400 + ((3600 - offset) % 86400 + 86400) % 86400, daily.Time);

            // Read back, each slot shows the day and local time it was given.
            Assert.Equal(6, new ScheduleItem(weekday).Day);
            // Building a ScheduleItem from the stored item converts the value back to local time.
            Assert.Equal(new TimeSpan(1, 0, 0), new ScheduleItem(daily).Time.TimeOfDay);
            // The daily slot's stored value, which lies past the week, reads back as EveryDay.
            Assert.Equal(ScheduleItem.EveryDay, new ScheduleItem(daily).Day);
        }

        [Fact]
        public void TheInitialSetupUserEditorWritesTheUserOnApplyOnlyWithALoginAndMatchingPasswords()
        {
            // The user starts with id -1, and the editor is expected to treat it as new with a
            // password to set, as asserted below.
            var user = new User { Id = -1 };
            var viewModel = new UserEditorViewModel { User = user };
            var applied = 0;
            // Applied is counted so that each refused apply can be checked to have raised nothing.
            viewModel.Applied += (s, e) => applied++;
            using (var form = new Form())
            {
                form.Controls.Add(new UserEditorView { ViewModel = viewModel, Dock = DockStyle.Fill });
                form.Show();
                Application.DoEvents();

                Assert.True(viewModel.IsNew && viewModel.IsSetPassword);
                // The login follows the name until one is typed.
                viewModel.FullName = "Anna Berg";
                // The login copies the full name for as long as no login has been typed.
                Assert.Equal("Anna Berg", viewModel.Login);
                // A login of a single space is refused even though the passwords match.
                viewModel.Login = " ";
                viewModel.Password = "secret1";
                viewModel.Password2 = "secret1";
                viewModel.ApplyCommand.Execute(null);
                Assert.Equal(0, applied);

                viewModel.Login = "anna";
                // With a login set but passwords that differ, the apply is refused again.
                viewModel.Password2 = "secret2";
                viewModel.ApplyCommand.Execute(null);
                Assert.Equal(0, applied);

                viewModel.Password2 = "secret1";
                viewModel.Email = "anna@example.org";
                viewModel.IsEnabled = true;
                // Only this apply passes, with a login set and matching passwords; the e-mail and
                // the enabled flag are written as well.
                viewModel.ApplyCommand.Execute(null);
            }

            Assert.Equal(1, applied);
            // The login is stored as the user's Title, and the password is stored as typed.
            Assert.Equal("anna", user.Title);
            Assert.Equal("Anna Berg", user.FullName);
            Assert.Equal("anna@example.org", user.EMail);
            Assert.True(user.Enabled);
            Assert.Equal("secret1", user.Password);
        }

        [Fact]
        public void AnLdapGroupIsTitledWithTheDirectoryGroupPickedFromTheServersList()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.UserGroupLdap));
            var editor = Edit(new UserGroupLdapView(), 0, x =>
            {
                var page = x.GetViewModel<LdapGroupDetailViewModel>(PageViewType.Details);
                // The group picker is answered by a timer for the same reason as in AnswerDialog:
                // the command blocks while the picker is open.
                using (var timer = new Timer { Interval = 200 })
                {
                    // Picks the second of the directory's groups the server answers.
                    timer.Tick += (s, e) =>
                    {
                        foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().ToList())
                        {
                            var picker = (ExternalUserGroupGridSelectorViewModel)dialog.DialogViewModel;
                            // Items[1] is the second of the groups the server returned; the page
                            // takes its title from the chosen one.
                            picker.Current = picker.Items[1];
                            dialog.AcceptButton.PerformClick();
                        }
                    };
                    timer.Start();
                    page.SelectLdapGroupCommand.Execute(null);
                    // The loop pumps messages every 20 ms until the page has a title, for up to 20
                    // seconds, so work that finishes after the command returns can still set it.
                    var waited = System.Diagnostics.Stopwatch.StartNew();
                    while (page.Title == null && waited.Elapsed < TimeSpan.FromSeconds(20))
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                }
            });

            Assert.True(editor.Result.IsApplied);
            // The stored group's title is the full name of the picked directory group.
            Assert.Equal("CN=Users,CN=Builtin,DC=garvanex,DC=local", Session.DataManager.LoadObjectEx<UserGroupLdap>(editor.Result.Id).Title);
        }

        [Fact]
        public void TheServersMonitorShowsTheRunningServerOkAndASilentOneUnknown()
        {
            // A second server is added that sends no status, so it must show as Unknown.
            Add(new global::CentralServer.Server { Title = "Branch server" });
            var viewModel = new MonitorServers.ServersTableViewModel();
            using (var form = new Form())
            {
                form.Controls.Add(new MonitorServers.ServersTableView { ViewModel = viewModel, Dock = DockStyle.Fill });
                form.Show();
                // The refresh is started through Task.Run and waited on, so the test blocks until
                // the items are loaded; DoEvents then handles messages pending for the controls.
                System.Threading.Tasks.Task.Run(() => viewModel.RefreshAsync()).Wait();
                Application.DoEvents();
            }

            var running = viewModel.Items.Single(x => x.CsObject.Id == SystemId.BuiltInCentralServerId);
            Assert.Equal(TableItemStatus.Ok, running.Status);
            // The running server's status time must be current, within one minute either side of
            // now.
            Assert.InRange(running.StatusTime.Value, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            var silent = viewModel.Items.Single(x => x.Title == "Branch server");
            Assert.Equal(TableItemStatus.Unknown, silent.Status);
            // A server that sends no report has neither a status nor a status time.
            Assert.Null(silent.StatusTime);
        }

        [Fact]
        public void TheStoragesMonitorShowsEachStorageWithItsServersReport()
        {
            var branch = Add(new global::CentralServer.Server { Title = "Branch server" });
            // One storage sits on the built-in server and the other on the branch server, which
            // reports nothing.
            Add(new ServerStorage { Title = "Disk D", ServerId = SystemId.BuiltInCentralServerId });
            Add(new ServerStorage { Title = "Branch disk", ServerId = branch.Id });
            var viewModel = new StoragesTableViewModel();
            using (var form = new Form())
            {
                form.Controls.Add(new StoragesTableView { ViewModel = viewModel, Dock = DockStyle.Fill });
                form.Show();
                System.Threading.Tasks.Task.Run(() => viewModel.RefreshAsync()).Wait();
                Application.DoEvents();
            }

            var local = viewModel.Items.Single(x => x.Title == "Disk D");
            // The local storage has a status time taken from its server's report.
            Assert.NotNull(local.StatusTime);
            // No disk status is reported: the state stays unknown.
            Assert.Equal(TableItemStatus.Unknown, local.Status);
            var remote = viewModel.Items.Single(x => x.Title == "Branch disk");
            Assert.Equal(branch.Id, remote.ServerId);
            // The branch storage keeps its server id, but with no report from that server it has
            // no status time.
            Assert.Null(remote.StatusTime);
        }

        /// <summary>
        /// Null times become 0, the OLE Automation date that the aggregation test below expects to
        /// be treated as unknown.
        /// </summary>
        private static StorageStream Stream(RecordingStreamTypes type, DateTime? begin, DateTime? end, int minutes, long size)
        {
            return new StorageStream
            {
                Type = type,
                BeginTime = begin?.ToOADate() ?? 0,
                EndTime = end?.ToOADate() ?? 0,
                Duration = TimeSpan.FromMinutes(minutes),
                DataSize = size
            };
        }

        [Fact]
        public void AStoragesArchiveIsSummedPerStreamTypeOverItsChannelsSkippingUnknownDatesAndNegativeValues()
        {
            var day = new DateTime(2026, 12, 1);
            var storage = new Storage();
            var first = new StorageChannel();
            // Main stream on the first channel: from day to day + 5 h, 60 minutes, size 1000.
            first.Streams.Add(Stream(RecordingStreamTypes.Main, day, day.AddHours(5), 60, 1000));
            // Sub stream with unknown dates and a negative duration and size, all of which the
            // sums must skip.
            first.Streams.Add(Stream(RecordingStreamTypes.Sub, null, null, -5, -1));
            var second = new StorageChannel();
            // Main stream on the second channel, starting two hours earlier: 30 minutes, size 500.
            second.Streams.Add(Stream(RecordingStreamTypes.Main, day.AddHours(-2), day.AddHours(1), 30, 500));
            storage.Channels.Add(first);
            storage.Channels.Add(second);

            var sums = new StorageDataAggregator().Aggregate(storage);

            // Main spans the earliest begin to the latest end across both channels (day - 2 h to
            // day + 5 h) and sums 60 + 30 = 90 minutes and 1000 + 500 = 1500.
            var main = sums[RecordingStreamTypes.Main];
            Assert.Equal(day.AddHours(-2), main.BeginTime);
            Assert.Equal(day.AddHours(5), main.EndTime);
            Assert.Equal(TimeSpan.FromMinutes(90), main.DataDuration);
            Assert.Equal(1500, main.DataSize);
            // Sub still gets an entry, but with no begin time and zero totals, because its only
            // stream had unknown dates and negative values.
            var sub = sums[RecordingStreamTypes.Sub];
            Assert.Null(sub.BeginTime);
            Assert.Equal(TimeSpan.Zero, sub.DataDuration);
            Assert.Equal(0, sub.DataSize);
            // A storage with no channels gives an empty result.
            Assert.Empty(new StorageDataAggregator().Aggregate(new Storage()));
        }

        [Fact]
        public void AStorageWarnsWhenItsDiskCannotHoldEightyPercentOfItsQuotaUnlessTheWarningIsIgnored()
        {
            var storage = new ServerStorage { Id = 5001, Title = "Disk D", ServerId = SystemId.BuiltInCentralServerId };
            var status = new ServerStatus { ResourceId = SystemId.BuiltInCentralServerId, StatusTime = DateTime.UtcNow.ToOADate() };
            // In MB, free 300 plus used 400 is 700, which is under 800, or 80% of the 1000 quota;
            // a queue length of -1 is shown as null.
            var small = new RecordingDiskStatus { FreeSpaceMB = 300, UsedSpaceMB = 400, QuotaMB = 1000, TotalSpaceMB = 2000, DiskQueueLength = -1 };
            var item = new StoragesTableItem(storage, status, small, null, true, null);
            Assert.Equal(TableItemStatus.Warning, item.Status);
            Assert.Null(item.DiskQueueLength);
            // Free space is shown in bytes: 300 MB × 1048576 = 314572800.
            Assert.Equal(300L * 1048576, item.FreeSpace);

            // Warnings to ignore are keyed by the storage's CsId; listing NotEnoughSpaceForQuota
            // for this storage turns the same figures back to Ok.
            var ignored = new System.Collections.Generic.Dictionary<CsId, Garvanex.Shell.Views.TableViews.Monitoring.WarningType[]>
            {
                { storage.GetCsId(), new[] { Garvanex.Shell.Views.TableViews.Monitoring.WarningType.NotEnoughSpaceForQuota } }
            };
            Assert.Equal(TableItemStatus.Ok, new StoragesTableItem(storage, status, small, null, true, ignored).Status);
            // Free 500 plus used 300 is 800 MB, exactly 80% of the quota, and that gives no
            // warning.
            var enough = new RecordingDiskStatus { FreeSpaceMB = 500, UsedSpaceMB = 300, QuotaMB = 1000, TotalSpaceMB = 2000 };
            Assert.Equal(TableItemStatus.Ok, new StoragesTableItem(storage, status, enough, null, true, null).Status);
            // A disk that reports an error code is Critical, even with enough space.
            var failing = new RecordingDiskStatus { ErrorCode = 5, FreeSpaceMB = 500, UsedSpaceMB = 300, QuotaMB = 1000 };
            Assert.Equal(TableItemStatus.Critical, new StoragesTableItem(storage, status, failing, null, true, null).Status);
        }
    }
}
