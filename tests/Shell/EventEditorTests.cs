/*
 * Drives the event editor as the program joins it. It is either an EventViewModel given the page
 * model for one event type, or a BaseObjectView frame holding one page view, opened on id 0 for a
 * new event or on a stored id. Tests set page model properties directly or type into the page's
 * controls inside Accept, then close with accept and load the stored Event from the session's data
 * manager. Finally they reopen the event to see the page load the same values. Pickers and item
 * dialogs are answered by PickerItems and RunItemDialog from a timer that fires while the command
 * runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Shell;
using Garvanex.Views;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Event;
using Garvanex.Shell.Views.DetailViews.GlobalEvent;
using Xunit;
using ErrorInfo = DevExpress.XtraEditors.DXErrorProvider.ErrorInfo;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The event editor (EventViewModel with the page of the event's type), joined as the frame
    /// joins them, saving to and reading from the server stand-in.
    /// </summary>
    public class EventEditorTests : StandInSessionTest
    {
        private static EventViewModel OpenScheduledEvent(int id)
        {
            // The scheduled page model is the one attached, so GetViewModel finds it under
            // PageViewType.ScheduledEvent after this returns.
            return OpenEvent<ScheduledEventDetailViewModel>(PageViewType.ScheduledEvent, id);
        }

        /// <summary>
        /// The event editor with the page of one event type joined, opened on the event (0: new).
        /// </summary>
        private static EventViewModel OpenEvent<TPage>(PageViewType pageType, int id) where TPage : GarvanexPageViewModel, new()
        {
            // The page model is attached before Open, so loading the event fills that page too.
            // Each call makes a fresh page instance, which is why TPage needs a parameterless
            // constructor.
            var editor = new EventViewModel();
            editor.SetPageViewModel(pageType, new TPage());
            editor.Open(id);
            return editor;
        }

        [Fact]
        public void AnEventOfNoTypeIsRefusedWithTheMessageOnItsTypesBox()
        {
            var view = new EventView();
            var editor = (EventViewModel)view.ViewModel;
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                // The editor is opened only after the view is in a shown form, and the message
                // loop is pumped so the view builds its page list.
                editor.Open(0);
                Application.DoEvents();
                // Selecting the default event page shows it without an event type ever being
                // chosen.
                view.Controls.Find("_pageList", true).OfType<ListBox>().Single().SelectedItem = view.ViewInfos[PageViewType.DefaultEvent];
                Application.DoEvents();
                // Close(true) tries to accept. With no event type the save is refused, so Result
                // stays unapplied and the type box carries the error text.
                editor.Close(true);

                Assert.False(editor.Result.IsApplied);
                Assert.Contains(view.Controls.Find("_eventType", true).OfType<GarvanexIconEditBox>(), x => x.GarvanexIconTextEditButton.IconTextEdit.ErrorText == "Select the event type.");
            }
        }

        [Fact]
        public void TheEditorListsItsEventPageFirstAndOpensOnIt()
        {
            var view = new EventView();
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                ((EventViewModel)view.ViewModel).Open(0);
                Application.DoEvents();
                var pages = view.Controls.Find("_pageList", true).OfType<ListBox>().Single();

                // A new event lists exactly two pages, with the default event page first and
                // already selected.
                Assert.Equal(2, pages.Items.Count);
                Assert.Same(view.ViewInfos[PageViewType.DefaultEvent], pages.Items[0]);
                Assert.Same(pages.Items[0], pages.SelectedItem);
            }
        }

        [Fact]
        public void TheTypePickersSearchBoxLeavesTheTypesWhoseNameHasTheText()
        {
            var editor = OpenScheduledEvent(0);
            // Of all the type names, only DigitalInput contains "digital", which also shows the
            // search matches part of a name regardless of case.
            Assert.Equal(new[] { "DigitalInput" }, PickerItems(editor.SelectEventTypeCommand, "digital"));
        }

        [Fact]
        public void TheSourcePickerListsOnlyTheResourcesTheEventTypeTakes()
        {
            // One device channel is stored so the source picker has a resource that a digital
            // input event can take.
            Add(new DeviceChannel { Title = "Gate" });
            var editor = OpenEvent<DigitalInputEventDetailViewModel>(PageViewType.DigitalInputEvent, 0);
            // The event type decides which resources the source picker offers, so it is set before
            // the command runs.
            editor.EventType = EventTypes.DigitalInput;
            var page = editor.GetViewModel<DigitalInputEventDetailViewModel>(PageViewType.DigitalInputEvent);
            Assert.Equal(new[] { "Gate" }, PickerItems(page.ChangeSourceCommand, null));
        }

        /// <summary>
        /// Runs the command and gives the items its picker lists (after typing the search text, if
        /// any, into its search box), closing the picker.
        /// </summary>
        private static System.Collections.Generic.List<string> PickerItems(ICommand command, string search)
        {
            // Filled by the timer's Tick on this thread while the command's dialog is open, so it
            // is complete by the time the method returns.
            var listed = new System.Collections.Generic.List<string>();
            // A Windows Forms timer ticks through the UI thread's message loop, and the 200 ms
            // interval gives the dialog time to open. Leaving the using block disposes the timer,
            // which stops further ticks.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied with ToList because closing a dialog removes it from
                    // that collection during the loop.
                    foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().ToList())
                    {
                        if (search != null)
                        {
                            // Setting EditValue on the one visible search control applies the
                            // filter before the list is read.
                            Garvanex.Tests.ControlTree.AllControls(dialog).OfType<Garvanex.Controls.Controls.GarvanexSearchControl>().Single(x => x.Visible).EditValue = search;
                        }

                        var list = Garvanex.Tests.ControlTree.AllControls(dialog).OfType<ListBox>().Single();
                        // GetItemText gives each item's text as the list box displays it, not the
                        // item object.
                        listed.AddRange(list.Items.Cast<object>().Select(x => list.GetItemText(x)));
                        // Closing the dialog ends the command's wait so Execute can return.
                        dialog.Close();
                    }
                };
                // The timer has to be running before Execute, so that its Tick can reach the
                // dialog the command opens.
                timer.Start();
                command.Execute(null);
            }

            return listed;
        }

        /// <summary>
        /// Runs the page's add or edit command, answering its dialog with the day and time given.
        /// </summary>
        private static void RunItemDialog(ICommand command, DayOfWeek day, TimeSpan time)
        {
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().ToList())
                    {
                        // The dialog's view model is the scheduled item. Day and Time are set on
                        // it directly, and the accept button is clicked as a user would.
                        var item = (ScheduledEventItemViewModel)dialog.DialogViewModel;
                        item.Day = day;
                        item.Time = time;
                        dialog.AcceptButton.PerformClick();
                    }
                };
                timer.Start();
                command.Execute(null);
            }
        }

        /// <summary>
        /// The event editor's frame with one page view, as the event editor shows it, opened on the
        /// event (0: new) with the type given.
        /// </summary>
        private static BaseObjectView OpenEventView(int id, EventTypes type, PageViewType pageType, Func<IView> activator)
        {
            // The frame starts with no pages. The single ViewInfo added next is the only page
            // CreatePages builds, and its Activator makes the page view.
            var view = new BaseObjectView { ViewModel = new EventViewModel() };
            view.ViewInfos.Add(pageType, new ViewInfo { Text = pageType.ToString(), Activator = activator });
            view.CreatePages();
            var editor = (EventViewModel)view.ViewModel;
            editor.Open(id);
            // The event type is set after Open, for new and stored events alike.
            editor.EventType = type;
            return view;
        }

        /// <summary>
        /// Shows the editor in a window, lets the test edit it, then accepts it.
        /// </summary>

        [Fact]
        public void AScheduledEventIsSavedWithItsTimesAndIntervalAndReopensShowingThem()
        {
            // A new scheduled event, with only the scheduled page in the frame.
            var view = OpenEventView(0, EventTypes.Schedule, PageViewType.ScheduledEvent,
                () => new ViewWrapper { View = new ScheduledEventDetailView { ViewModel = new ScheduledEventDetailViewModel() } });
            var editor = (EventViewModel)view.ViewModel;
            Accept(view, form =>
            {
                var page = editor.GetViewModel<ScheduledEventDetailViewModel>(PageViewType.ScheduledEvent);
                // Two times are added through the item dialog: Monday 08:30 and Sunday 00:00:15.
                RunItemDialog(page.AddItemCommand, DayOfWeek.Monday, new TimeSpan(8, 30, 0));
                RunItemDialog(page.AddItemCommand, DayOfWeek.Sunday, new TimeSpan(0, 0, 15));
                Find<ComboBox>(form, "_type").SelectedItem = ScheduledEventDetailViewModel.ScheduledEventType.Periodical;
                Find<NumericUpDown>(form, "_interval").Value = 600;
                Find<GarvanexTextBox>(form, "_title").Edit.EditValue = "Morning round";
            });

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<Event>(editor.Result.Id);
            Assert.Equal(EventTypes.Schedule, stored.EventType);
            Assert.Equal("Morning round", stored.Title);
            var data = stored.DecodeAsScheduledEventData();
            // Times are seconds since the week start, and these numbers put the week start on
            // Sunday. Monday 08:30 is 86400 + 28800 + 1800 = 117000, and Sunday 00:00:15 is 15.
            // They stay in the order they were added.
            Assert.Equal(new[] { 86400 + 8 * 3600 + 30 * 60, 15 }, data.Times);
            // RepeatTimeSec holds the interval of a periodical event, here 600 seconds.
            Assert.Equal(600, data.RepeatTimeSec);

            var reopened = OpenScheduledEvent(stored.Id);
            Assert.Equal(EventTypes.Schedule, reopened.EventType);
            var shown = reopened.GetViewModel<ScheduledEventDetailViewModel>(PageViewType.ScheduledEvent);
            Assert.Equal("Morning round", shown.Title);
            // The page shows the event as periodical because a repeat time was stored.
            Assert.Equal(ScheduledEventDetailViewModel.ScheduledEventType.Periodical, shown.Type);
            Assert.Equal(600, shown.Interval);
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Sunday }, shown.Items.Select(x => x.Day).ToArray());
            Assert.Equal(new TimeSpan(8, 30, 0), shown.Items[0].Time);
            // Loading a stored event does not count as a change on any page.
            Assert.False(reopened.IsAnyPageChanged);
        }


        [Fact]
        public void TheIntervalMustBe15To86400SecondsOnlyForAPeriodicalEvent()
        {
            var editor = OpenScheduledEvent(0);
            editor.EventType = EventTypes.Schedule;
            var page = editor.GetViewModel<ScheduledEventDetailViewModel>(PageViewType.ScheduledEvent);
            // 5 is outside 15 to 86400, but it draws no error while the event type is scheduled.
            page.Interval = 5;
            Assert.Empty(ErrorOf(page, nameof(page.Interval)));

            page.Type = ScheduledEventDetailViewModel.ScheduledEventType.Periodical;
            // Switching to periodical checks the same value of 5 again, and now it fails.
            Assert.NotEmpty(ErrorOf(page, nameof(page.Interval)));
            // 86401 is one second more than a day, so it is past the upper bound.
            page.Interval = 86401;
            Assert.NotEmpty(ErrorOf(page, nameof(page.Interval)));
            page.Interval = 15;
            // 15, the lower bound, is accepted.
            Assert.Empty(ErrorOf(page, nameof(page.Interval)));

            // A scheduled event keeps no interval.
            page.Type = ScheduledEventDetailViewModel.ScheduledEventType.Scheduled;
            editor.Close(true);
            // After switching back to scheduled, the save stores 0 for the repeat time even though
            // the page still holds 15.
            Assert.Equal(0, Session.DataManager.LoadObjectEx<Event>(editor.Result.Id).DecodeAsScheduledEventData().RepeatTimeSec);
        }

        [Fact]
        public void TheTimesCountAsChangedOnlyWhenTheirSecondsDiffer()
        {
            var ev = new Event { EventType = EventTypes.Schedule, Title = "Rounds" };
            // 3600 is Sunday 01:00 and 90000 is Monday 01:00 (86400 + 3600). No repeat time is
            // encoded.
            new ScheduledEventData { Times = new[] { 3600, 90000 }.ToList() }.Encode(ev);
            var stored = Add(ev);

            var editor = OpenScheduledEvent(stored.Id);
            var page = editor.GetViewModel<ScheduledEventDetailViewModel>(PageViewType.ScheduledEvent);
            // A stored event without a repeat time is a scheduled one; its interval starts at 15.
            Assert.Equal(ScheduledEventDetailViewModel.ScheduledEventType.Scheduled, page.Type);
            Assert.Equal(15, page.Interval);

            // Only one selected time can be edited.
            page.SelectedIndexes = new[] { 0, 1 };
            Assert.False(page.EditItemCommand.CanExecute(null));
            // With exactly one index selected, the edit command works on the second time.
            page.SelectedIndexes = new[] { 1 };
            RunItemDialog(page.EditItemCommand, DayOfWeek.Monday, new TimeSpan(1, 0, 0));
            // Monday 01:00:00 is 90000 seconds, the same as stored, so nothing counts as changed
            // even though the dialog was accepted.
            Assert.False(editor.IsAnyPageChanged);

            RunItemDialog(page.EditItemCommand, DayOfWeek.Monday, new TimeSpan(1, 0, 1));
            Assert.True(editor.IsAnyPageChanged);
            // Monday 01:00:01 gives 86400 + 3600 + 1 = 90001.
            Assert.Equal(90001, page.Items[1].SecondsSinceWeekStart);
        }

        [Fact]
        public void ADataSourceEventNeedsItsSourceAndTextAndReopensShowingThem()
        {
            var source = Add(new Server { Title = "Gate PC" });
            var editor = OpenEvent<DataSourceEventDetailViewModel>(PageViewType.DataSourceEvent, 0);
            editor.EventType = EventTypes.DataSource;
            var page = editor.GetViewModel<DataSourceEventDetailViewModel>(PageViewType.DataSourceEvent);
            // A new data source event starts with errors on both the text and the source.
            Assert.NotEmpty(ErrorOf(page, nameof(page.Text)));
            Assert.NotEmpty(ErrorOf(page, nameof(page.SourceId)));
            page.Text = "PLATE 123";
            page.SourceId = source.Id;
            // Once filled, the text no longer draws an error.
            Assert.Empty(ErrorOf(page, nameof(page.Text)));
            editor.Close(true);

            var stored = Session.DataManager.LoadObjectEx<Event>(editor.Result.Id);
            Assert.Equal(EventTypes.DataSource, stored.EventType);
            // The source picked on the page is stored as the event's SourceId.
            Assert.Equal(source.Id, stored.SourceId);
            // A new event is titled after its source and type.
            Assert.StartsWith("Gate PC", stored.Title);
            var reopened = OpenEvent<DataSourceEventDetailViewModel>(PageViewType.DataSourceEvent, stored.Id);
            // The text is kept in the event's data and comes back when the event is reopened.
            Assert.Equal("PLATE 123", reopened.GetViewModel<DataSourceEventDetailViewModel>(PageViewType.DataSourceEvent).Text);
        }

        [Fact]
        public void AnSmsReceivedEventChecksItsTextAsARegularExpressionOnlyWhenAskedAndReopensShowingIt()
        {
            var view = OpenEventView(0, EventTypes.SmsMessageReceivedEvent, PageViewType.SmsMessageReceivedEvent,
                () => new ViewWrapper { View = new SmsMessageReceivedEventDetailView { ViewModel = new SmsMessageReceivedEventDetailViewModel() } });
            var editor = (EventViewModel)view.ViewModel;
            Accept(view, form =>
            {
                var page = editor.GetViewModel<SmsMessageReceivedEventDetailViewModel>(PageViewType.SmsMessageReceivedEvent);
                Find<GarvanexTextBox>(form, "_title").Edit.EditValue = "Alarm SMS";
                Find<GarvanexTextBox>(form, "_phone").Edit.EditValue = "+15550100";
                // This text has an unbalanced parenthesis, yet it is accepted while the regular
                // expression box is unchecked.
                Find<GarvanexTextBox>(form, "_text").Edit.EditValue = "ALARM (";
                Assert.Empty(ErrorOf(page, nameof(page.Text)));
                Find<GarvanexCheckBox>(form, "_isRegExp").Checked = true;
                // Checking the box makes the same text be validated as a regular expression, which
                // now fails.
                Assert.NotEmpty(ErrorOf(page, nameof(page.Text)));
                Find<GarvanexTextBox>(form, "_text").Edit.EditValue = "ALARM ([0-9]+)";
                // A balanced pattern passes the regular expression check.
                Assert.Empty(ErrorOf(page, nameof(page.Text)));
            });

            var reopened = OpenEvent<SmsMessageReceivedEventDetailViewModel>(PageViewType.SmsMessageReceivedEvent, editor.Result.Id);
            var shown = reopened.GetViewModel<SmsMessageReceivedEventDetailViewModel>(PageViewType.SmsMessageReceivedEvent);
            Assert.Equal("Alarm SMS", shown.Title);
            Assert.Equal("+15550100", shown.PhoneNumber);
            Assert.Equal("ALARM ([0-9]+)", shown.Text);
            // The regular expression flag is stored along with the phone number and text.
            Assert.True(shown.IsRegExp);
        }

        [Fact]
        public void AGlobalEventIsSavedWithItsTitleAndReopensShowingIt()
        {
            var view = new GlobalEventView();
            // GlobalEventView builds its own pages, so no ViewInfo is added before Open.
            view.CreatePages();
            var editor = (GlobalEventViewModel)view.ViewModel;
            editor.Open(0);
            Accept(view, form => Find<GarvanexTextBox>(form, "_titleDetailedTextbox").Edit.EditValue = "Fire alarm");

            Assert.True(editor.Result.IsApplied);
            Assert.Equal("Fire alarm", Session.DataManager.LoadObjectEx<GlobalEvent>(editor.Result.Id).Title);
            var reopened = new GlobalEventViewModel();
            // Reopened as a view model only, with the details page model attached before Open so
            // that it gets loaded.
            reopened.SetPageViewModel(PageViewType.Details, new GlobalEventDetailViewModel());
            reopened.Open(editor.Result.Id);
            Assert.Equal("Fire alarm", reopened.GetViewModel<GlobalEventDetailViewModel>(PageViewType.Details).Title);
        }

        [Fact]
        public void AnMqttEventNeedsATopicAndIsSavedWithItsTopicTextAndQualityOfService()
        {
            // The page fills its quality of service list with display names when it is made.
            var view = OpenEventView(0, EventTypes.MqttClientEvent, PageViewType.MqttClientEvent,
                () => new ViewWrapper { View = new MqttClientEventDetailView { ViewModel = new MqttClientEventDetailViewModel() } });
            var editor = (EventViewModel)view.ViewModel;
            Accept(view, form =>
            {
                var page = editor.GetViewModel<MqttClientEventDetailViewModel>(PageViewType.MqttClientEvent);
                Find<GarvanexTextBox>(form, "_title").Edit.EditValue = "Door sensor";
                // A new MQTT event has an error on its topic until one is typed.
                Assert.NotEmpty(ErrorOf(page, nameof(page.Topic)));
                Find<GarvanexTextBox>(form, "_topic").Edit.EditValue = "site/door/1";
                Assert.Empty(ErrorOf(page, nameof(page.Topic)));
                Find<GarvanexTextBox>(form, "_text").Edit.EditValue = "open";
                // QoS is set on the page model directly rather than through its list control.
                page.QoS = MqttClientWillQoS.ExactlyOnce;
            });

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<Event>(editor.Result.Id);
            Assert.Equal(EventTypes.MqttClientEvent, stored.EventType);
            Assert.Equal("Door sensor", stored.Title);
            var shown = OpenEvent<MqttClientEventDetailViewModel>(PageViewType.MqttClientEvent, stored.Id)
                .GetViewModel<MqttClientEventDetailViewModel>(PageViewType.MqttClientEvent);
            Assert.Equal("site/door/1", shown.Topic);
            Assert.Equal("open", shown.Text);
            // The quality of service is stored and read back as the same enum value.
            Assert.Equal(MqttClientWillQoS.ExactlyOnce, shown.QoS);
        }

        [Fact]
        public void AnExternalEventNeedsAnIdAndIsSavedWithIt()
        {
            var view = OpenEventView(0, EventTypes.ExternalEvent, PageViewType.ExternalEvent,
                () => new ViewWrapper { View = new ExternalEventDetailView { ViewModel = new ExternalEventDetailViewModel() } });
            var editor = (EventViewModel)view.ViewModel;
            Accept(view, form =>
            {
                var page = editor.GetViewModel<ExternalEventDetailViewModel>(PageViewType.ExternalEvent);
                Find<GarvanexTextBox>(form, "_title").Edit.EditValue = "Gate opened";
                // A new external event has an error on its id until one is typed.
                Assert.NotEmpty(ErrorOf(page, nameof(page.EventId)));
                Find<GarvanexTextBox>(form, "_eventId").Edit.EditValue = "gate-1-open";
                Assert.Empty(ErrorOf(page, nameof(page.EventId)));
            });

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<Event>(editor.Result.Id);
            Assert.Equal(EventTypes.ExternalEvent, stored.EventType);
            Assert.Equal("Gate opened", stored.Title);
            // The external id is read back from the stored event through a freshly opened page.
            Assert.Equal("gate-1-open", OpenEvent<ExternalEventDetailViewModel>(PageViewType.ExternalEvent, stored.Id)
                .GetViewModel<ExternalEventDetailViewModel>(PageViewType.ExternalEvent).EventId);
        }
    }
}
