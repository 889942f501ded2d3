/*
 * Tests the action and event detail pages through the real editor frame in a Windows Forms window.
 * Each test creates the objects it needs through the session. It opens a BaseObjectView around an
 * ActionViewModel or EventViewModel with just the page under test registered. It edits that page's
 * view model in one or more steps, presses the dialog's accept button, then loads the saved Action
 * or Event and decodes its parameters. A second editor opened on the stored id then has to read
 * the same values back. A step that leaves the page incomplete is expected to report false, and
 * the next step keeps editing the same open editor until it saves.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Data;
using Garvanex.Infrastructure.Tools.Formatters;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Action;
using Garvanex.Shell.Views.DetailViews.Event;
using Garvanex.Views;
using Xunit;
using Action = CentralServer.Action;
using static Garvanex.Tests.ControlTree;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The PTZ, digital output, bookmark, popup and client event action pages and the digital
    /// input and video wall event pages, each in the editor frame with its view as the action and
    /// event editors join them, saving to and reading from the server stand-in.
    /// </summary>
    public class ActionEventPagesTests : StandInSessionTest
    {

        /// <summary>
        /// The action editor's frame with the page of one action type, opened on the action (0:
        /// a new one, of the type given, for the context's object).
        /// </summary>
        private static BaseObjectView OpenActionView(int id, ResourceContext context, ActionTypes type, PageViewType pageType, Func<IView> activator)
        {
            // The page's ViewInfo is added before CreatePages runs, so it is among the entries the
            // frame builds pages from.
            var view = new BaseObjectView { ViewModel = new ActionViewModel() };
            view.ViewInfos.Add(pageType, new ViewInfo { Text = pageType.ToString(), Activator = activator });
            view.CreatePages();
            var editor = (ActionViewModel)view.ViewModel;
            // For an existing id the type comes from the stored action. That is why the reopening
            // calls pass a literal 0 for the type and a null context.
            editor.Open(id, context);
            // Only a new action (id 0) gets its type set here, after Open, which overwrites
            // whatever Open left in ActionType.
            if (id == 0)
            {
                editor.ActionType = type;
            }

            return view;
        }

        private static BaseObjectView OpenEventView(int id, EventTypes type, PageViewType pageType, Func<IView> activator)
        {
            // Same steps as OpenActionView but with no resource context: an event's source is
            // chosen on its page (SourceId) rather than passed in.
            var view = new BaseObjectView { ViewModel = new EventViewModel() };
            view.ViewInfos.Add(pageType, new ViewInfo { Text = pageType.ToString(), Activator = activator });
            view.CreatePages();
            var editor = (EventViewModel)view.ViewModel;
            editor.Open(id);
            if (id == 0)
            {
                // As with actions, only a new event (id 0) takes the given type; an existing one
                // keeps its stored type.
                editor.EventType = type;
            }

            return view;
        }

        /// <summary>
        /// Shows the editor in a window; for each step lets the test edit its page, then accepts
        /// it. Gives for each step whether the editor saved.
        /// </summary>
        private static bool[] Accept<TPage>(BaseObjectView view, PageViewType pageType, params Action<TPage>[] steps) where TPage : GarvanexPageViewModel
        {
            // The editor is read from the view, so the view must already have been opened by
            // OpenActionView or OpenEventView.
            var editor = (BaseObjectViewModel)view.ViewModel;
            // DialogStandardButtons gives the wrapper the accept button that each step clicks
            // below.
            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            // One entry per step, all false until that step's click reports the editor's result.
            var applied = new bool[steps.Length];
            using (var form = new Form())
            {
                form.Controls.Add(wrapper);
                form.Show();
                // Lets the shown form create and bind its controls before the first step reads the
                // page.
                Application.DoEvents();
                for (int i = 0; i < steps.Length; i++)
                {
                    // The page view model is fetched afresh for each step, so every step edits the
                    // same editor's page.
                    steps[i](editor.GetViewModel<TPage>(pageType));
                    // Pumps the messages raised by the step's edits before validation and the
                    // click.
                    Application.DoEvents();
                    // Validating the children commits any value still held in an editing control
                    // before Accept reads the page.
                    form.ValidateChildren();
                    ((Button)wrapper.AcceptButton).PerformClick();
                    // Read right after the click. A false entry means the click did not save and
                    // the form stayed in place for the next step; the form is disposed only after
                    // the last step.
                    applied[i] = ((ICSObjectViewModel)editor).Result.IsApplied;
                }
            }

            return applied;
        }

        /// <summary>
        /// Lets the window's messages run until the condition holds (the page's background read
        /// has come back), at most ten seconds.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            // The deadline is fixed once, ten seconds from the first call; each pass pumps
            // messages and then sleeps 20 ms.
            var end = DateTime.UtcNow.AddSeconds(10);
            while (!condition() && DateTime.UtcNow < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }

            // The condition is checked once more after the loop, so the test fails only if it is
            // still false at the deadline.
            Assert.True(condition());
        }

        private static T Reopen<T>(BaseObjectView view, PageViewType pageType) where T : GarvanexPageViewModel
        {
            // Gives the page view model of an editor that is never shown in a window, which is
            // enough to check the values it read from the stored object.
            return ((BaseObjectViewModel)view.ViewModel).GetViewModel<T>(pageType);
        }

        private DeviceChannel AddPtzChannel()
        {
            // The channel gets two presets and two tours. The tests pick the second of each, so a
            // value that fell back to the first entry would show up as a failure.
            var channel = new DeviceChannel { Title = "Dome", ServerId = Session.Server.Id };
            channel.SetPtzPresets(new[] { new PTZPresetDef { Id = "1", Title = "Gate" }, new PTZPresetDef { Id = "2", Title = "Yard" } });
            channel.SetPtzTours(new[] { new PtzTour { Id = "t1", Title = "Fence" }, new PtzTour { Id = "t2", Title = "Parking" } });
            return Add(channel);
        }

        [Fact]
        public void APtzPresetActionStoresThePresetPickedFromTheChannelsListAndItsPriority()
        {
            // The new action's target is the channel passed as ApplyTo in the resource context.
            var channel = AddPtzChannel();
            Func<IView> page = () => new ViewWrapper { View = new ActivatePtzPresetActionDetailView { ViewModel = new ActivatePtzPresetActionDetailViewModel() } };
            var view = OpenActionView(0, new ResourceContext { ApplyTo = channel }, ActionTypes.ActivatePtzPresetAction, PageViewType.ActivatePtzPresetAction, page);
            var editor = (ActionViewModel)view.ViewModel;
            Accept<ActivatePtzPresetActionDetailViewModel>(view, PageViewType.ActivatePtzPresetAction, vm =>
            {
                // The presets are filled in after a background read, so the step waits until the
                // page reports the PTZ fields editable before touching them.
                WaitFor(() => vm.IsPtzEditable);
                Assert.Equal(new[] { "Gate", "Yard" }, vm.PtzPresets.Select(x => x.Text));
                // Only the preset id and priority are set. The stored title "Yard" has to be
                // looked up from the channel's list by that id.
                vm.PtzPresetId = "2";
                vm.PtzPriority = 7;
            });

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id);
            // The context's ApplyTo object becomes the stored action's TargetId.
            Assert.Equal(channel.Id, stored.TargetId);
            var data = stored.DecodeAsPTZPresetData();
            Assert.Equal("2", data.Preset);
            Assert.Equal("Yard", data.Title);
            Assert.Equal(7, data.Priority);

            // The reopened page gets the title back from the stored data, with no list lookup
            // needed in the test.
            var reopened = Reopen<ActivatePtzPresetActionDetailViewModel>(OpenActionView(stored.Id, null, 0, PageViewType.ActivatePtzPresetAction, page), PageViewType.ActivatePtzPresetAction);
            Assert.Equal("2", reopened.PtzPresetId);
            Assert.Equal("Yard", reopened.PtzPresetTitle);
            Assert.Equal(7, reopened.PtzPriority);
        }

        [Fact]
        public void APtzTourActionStoresTheTourPickedInItsSelectorAndIsNotSavedWithout()
        {
            var channel = AddPtzChannel();
            Func<IView> page = () => new ViewWrapper { View = new ActivatePtzTourActionDetailView { ViewModel = new ActivatePtzTourActionDetailViewModel() } };
            // The target's tours are read and their selector opens: the user picks the second.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a copy because accepting a dialog closes it and changes OpenForms
                // while the loop runs.
                foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().ToList())
                {
                    var selector = AllControls(dialog).OfType<IView>()
                        .Select(x => x.ViewModel).OfType<SingleItemSelectorViewModel<PtzTour>>().First();
                    // Picks tour "t2" ("Parking") by id and accepts the dialog, acting as the
                    // user's choice.
                    selector.Current = selector.Items.Single(x => x.Id == "t2");
                    dialog.AcceptButton.PerformClick();
                }
            };
            // The timer is started before the editor opens, so it is already running when the page
            // opens its tour selector.
            timer.Start();
            var view = OpenActionView(0, new ResourceContext { ApplyTo = channel }, ActionTypes.ActivatePtzTourAction, PageViewType.ActivatePtzTourAction, page);
            var editor = (ActionViewModel)view.ViewModel;
            // PtzTour becomes non-null only once the timer has answered the selector, so the step
            // blocks until the pick reaches the page.
            Accept<ActivatePtzTourActionDetailViewModel>(view, PageViewType.ActivatePtzTourAction, vm => WaitFor(() => vm.PtzTour != null));

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id);
            // Only the tour's title is checked in the stored data; the reopened page below must
            // resolve it back to id "t2".
            Assert.Equal("Parking", stored.DecodeAsPtzTourData().Title);
            var reopened = Reopen<ActivatePtzTourActionDetailViewModel>(OpenActionView(stored.Id, null, 0, PageViewType.ActivatePtzTourAction, page), PageViewType.ActivatePtzTourAction);
            Assert.Equal("t2", reopened.PtzTour.Id);

            // An empty context gives the action no target, so no tour can be picked. The single
            // step does nothing and the accept click must not save.
            var empty = OpenActionView(0, new ResourceContext(), ActionTypes.ActivatePtzTourAction, PageViewType.ActivatePtzTourAction, page);
            Assert.Equal(new[] { false }, Accept<ActivatePtzTourActionDetailViewModel>(empty, PageViewType.ActivatePtzTourAction, vm => { }));
            timer.Dispose();
        }

        [Fact]
        public void ADigitalOutputActionOffersTheEnabledOutputsOfTheChannelsDeviceAndStoresTheChoice()
        {
            var device = new Device { Title = "Encoder" };
            // Output 2 never sets IsEnabled, so only output 1 should be offered.
            device.SetDigitalOutputs(new[]
            {
                new ChannelDigitalOutput { Id = 1, Title = "Siren", IsEnabled = true },
                new ChannelDigitalOutput { Id = 2, Title = "Unused" },
            });
            device = Add(device);
            // The outputs belong to the device and the channel only points to it through ParentId,
            // so the page has to reach the parent device to find them.
            var channel = Add(new DeviceChannel { Title = "Gate", ParentId = device.Id });
            Func<IView> page = () => new ViewWrapper { View = new ControlDigitalOutputActionDetailView { ViewModel = new ControlDigitalOutputActionDetailViewModel() } };
            var view = OpenActionView(0, new ResourceContext { ApplyTo = channel }, ActionTypes.ControlDigitalOutputAction, PageViewType.ControlDigitalOutputAction, page);
            var editor = (ActionViewModel)view.ViewModel;
            Accept<ControlDigitalOutputActionDetailViewModel>(view, PageViewType.ControlDigitalOutputAction, vm =>
            {
                // Only the enabled output appears; "Unused" is left out of the list.
                Assert.Equal(new[] { "Siren" }, vm.Outputs.Select(x => x.Title));
                vm.OutputId = "1";
                // A new action starts in mode "Released", checked here before it is switched to
                // "Pressed".
                Assert.Equal("Released", vm.ModeId);
                vm.ModeId = "Pressed";
            });

            var stored = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id).DecodeAsDigitalOutputData();
            // The int output id 1 is stored as the string "1", along with the output's title taken
            // from the device.
            Assert.Equal("1", stored.Id);
            Assert.Equal("Siren", stored.Title);
            Assert.Equal("Pressed", stored.ModeId);
            var reopened = Reopen<ControlDigitalOutputActionDetailViewModel>(OpenActionView(editor.Result.Id, null, 0, PageViewType.ControlDigitalOutputAction, page), PageViewType.ControlDigitalOutputAction);
            Assert.Equal("Siren", reopened.OutputTitle);
            Assert.Equal("Pressed", reopened.ModeId);
        }

        [Fact]
        public void ACreateBookmarkActionStoresItsBookmarkAndAsksForADescriptionOnlyWithinTheTimeoutRange()
        {
            var channel = Add(new DeviceChannel { Title = "Gate" });
            Func<IView> page = () => new ViewWrapper { View = new CreateBookmarkActionDetailView { ViewModel = new CreateBookmarkActionDetailViewModel() } };
            var view = OpenActionView(0, new ResourceContext { ApplyTo = channel }, ActionTypes.CreateBookmarkAction, PageViewType.CreateBookmarkAction, page);
            var editor = (ActionViewModel)view.ViewModel;
            // Two steps on the same editor: a 4-second request timeout must be refused, and
            // changing it to 60 must let the same edits save.
            var applied = Accept<CreateBookmarkActionDetailViewModel>(view, PageViewType.CreateBookmarkAction,
                vm =>
                {
                    vm.BookmarkTitle = "Gate opened";
                    vm.Description = "Check the recording";
                    vm.Severity = Severity.High;
                    vm.Alert = true;
                    vm.RequestUserDescription = true;
                    vm.RequestTimeoutSeconds = 4;
                },
                vm => vm.RequestTimeoutSeconds = 60);
            // The first click is not applied, the second is.
            Assert.Equal(new[] { false, true }, applied);
            var data = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id).DecodeAsCreateBookmarkData();
            // The two ticked options, Alert and RequestUserDescription, are stored together as
            // combined flags.
            Assert.Equal(BookmarkCreationRequestFlags.RequestUserDescription | BookmarkCreationRequestFlags.Alert, data.Flags);
            Assert.Equal(60, data.RequestTimeoutSeconds);
            Assert.Equal(Severity.High, data.Severity);

            var reopened = Reopen<CreateBookmarkActionDetailViewModel>(OpenActionView(editor.Result.Id, null, 0, PageViewType.CreateBookmarkAction, page), PageViewType.CreateBookmarkAction);
            Assert.Equal("Gate opened", reopened.BookmarkTitle);
            Assert.Equal("Check the recording", reopened.Description);
            Assert.True(reopened.Alert);
            Assert.True(reopened.RequestUserDescription);
        }

        [Fact]
        public void ABookmarkActionsSeverityShowsItsTextAndIsPickedFromItsDropDown()
        {
            var channel = Add(new DeviceChannel { Title = "Gate" });
            Func<IView> page = () => new ViewWrapper { View = new CreateBookmarkActionDetailView { ViewModel = new CreateBookmarkActionDetailViewModel() } };
            var view = OpenActionView(0, new ResourceContext { ApplyTo = channel }, ActionTypes.CreateBookmarkAction, PageViewType.CreateBookmarkAction, page);
            Accept<CreateBookmarkActionDetailViewModel>(view, PageViewType.CreateBookmarkAction, vm =>
            {
                vm.BookmarkTitle = "Gate opened";
                // Single also requires the page to hold exactly one GarvanexGridLookUpEdit, the
                // severity editor.
                var severity = AllControls(view).OfType<Garvanex.Controls.Controls.GarvanexGridLookUpEdit>().Single();
                // A new bookmark action starts at severity "Low".
                Assert.Equal("Low", severity.Text);

                // A left click on the third row of the drop-down's list.
                severity.ShowPopup();
                // The popup window exists only after ShowPopup, so the grid is looked up there
                // rather than on the page.
                var list = AllControls(severity.PopupWindow).OfType<DataGridView>().Single();
                // OnCellMouseClick is protected, so reflection calls it with column 0, row 2 (the
                // third row), a local point of 2,2 and a single left click.
                typeof(DataGridView).GetMethod("OnCellMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(list, new object[] { new DataGridViewCellMouseEventArgs(0, 2, 2, 2, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0)) });
                // In the list's order, the third row is "High", and the edit's text must follow
                // the click.
                Assert.Equal("High", severity.Text);
            });

            var stored = Session.DataManager.LoadObjectEx<Action>(((ActionViewModel)view.ViewModel).Result.Id);
            Assert.Equal(Severity.High, stored.DecodeAsCreateBookmarkData().Severity);
        }

        [Fact]
        public void APopupObjectActionStoresTheVideoWallScreenAndViewportAndKeepsNoneWithoutAWall()
        {
            var channel = Add(new DeviceChannel { Title = "Gate" });
            var wall = new VideoWall { Title = "Control room" };
            wall.SetScreens(new[] { new VideoWallScreen { Id = 0, Title = "Left" }, new VideoWallScreen { Id = 1, Title = "Right" } });
            wall = Add(wall);
            // The video wall cache is refreshed after the wall is added, so GetCachedItem in the
            // step can find it.
            Session.DataReader.Refresh(new[] { CSObjectTypes.VideoWall });
            Func<IView> page = () => new ViewWrapper { View = new PopupObjectActionDetailView { ViewModel = new PopupObjectActionDetailViewModel() } };
            var view = OpenActionView(0, new ResourceContext { ApplyTo = channel }, ActionTypes.PopupObjectAction, PageViewType.PopupObjectAction, page);
            var editor = (ActionViewModel)view.ViewModel;
            Accept<PopupObjectActionDetailViewModel>(view, PageViewType.PopupObjectAction, vm =>
            {
                vm.VideoWall = Session.DataReader.GetCachedItem<Resource>(wall.Id);
                // Screens are listed one-based: screen ids 0 and 1 show as "1 - Left" and "2 -
                // Right".
                Assert.Equal(new[] { "1 - Left", "2 - Right" }, vm.Screens.Select(x => x.Text));
                vm.ScreenDisplayIndex = 2;
                // ScreenDisplayIndex 2 and ViewPortId 3 are one-based values on the page. The
                // stored data holds them one lower.
                vm.ViewPortId = 3;
            });

            var stored = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id);
            Assert.Equal(channel.Id, stored.TargetId);
            // The chosen wall is kept as the action's ResourceParameterId, separate from the
            // channel in TargetId.
            Assert.Equal(wall.Id, stored.ResourceParameterId);
            var data = ParameterHelper.Decode<PopupObjectData>(stored);
            // Display index 2 is stored as screen id 1, and viewport 3 as viewport id 2.
            Assert.Equal(1, data.ScreenId);
            Assert.Equal(2, data.ViewPortId);

            var reopened = OpenActionView(stored.Id, null, 0, PageViewType.PopupObjectAction, page);
            // This is opened through Accept rather than Reopen, because the step also clears the
            // wall and saves again.
            Accept<PopupObjectActionDetailViewModel>(reopened, PageViewType.PopupObjectAction, vm =>
            {
                Assert.Equal("Control room", vm.VideoWallTitle);
                // The stored zero-based ids come back as the page's one-based values, 2 and 3.
                Assert.Equal(2, vm.ScreenDisplayIndex);
                Assert.Equal(3, vm.ViewPortId);
                vm.VideoWall = null;
            });
            stored = Session.DataManager.LoadObjectEx<Action>(stored.Id);
            // Without a wall the resource parameter is stored as 0 and the screen id as -1.
            Assert.Equal(0, stored.ResourceParameterId);
            Assert.Equal(-1, ParameterHelper.Decode<PopupObjectData>(stored).ScreenId);
        }

        [Fact]
        public void ASendEventToClientActionStoresItsMessagePanesAndSoundAndNeedsASoundToPlay()
        {
            Func<IView> page = () => new ViewWrapper { View = new SendEventToClientActionDetailView { ViewModel = new SendEventToClientActionDetailViewModel() } };
            // An empty context: this action is saved without a target object.
            var view = OpenActionView(0, new ResourceContext(), ActionTypes.SendEventToClientAction, PageViewType.SendEventToClientAction, page);
            var editor = (ActionViewModel)view.ViewModel;
            // Two steps: asking to play audio with no sound chosen must not save, and picking a
            // sound lets the same edits save.
            var applied = Accept<SendEventToClientActionDetailViewModel>(view, PageViewType.SendEventToClientAction,
                vm =>
                {
                    vm.Message = "Intruder at the gate";
                    vm.IsAlertPane = true;
                    vm.IsMobileApp = true;
                    vm.IsPlayAudio = true;
                },
                vm => vm.AudioId = vm.AudioIds.Last().Key.ToString());
            Assert.Equal(new[] { false, true }, applied);
            var data = ParameterHelper.Decode<SendEventToClientData>(Session.DataManager.LoadObjectEx<Action>(editor.Result.Id));
            Assert.Equal("Intruder at the gate", data.Message);
            // Each ticked pane and the audio option end up as one combined ClientEventFlags value.
            Assert.Equal(ClientEventFlags.AlertPane | ClientEventFlags.MobileApp | ClientEventFlags.PlayAudio, data.Flags);
            Assert.Equal("Chime", data.AudioId);

            var reopened = Reopen<SendEventToClientActionDetailViewModel>(OpenActionView(editor.Result.Id, null, 0, PageViewType.SendEventToClientAction, page), PageViewType.SendEventToClientAction);
            Assert.Equal("Intruder at the gate", reopened.Message);
            Assert.True(reopened.IsAlertPane);
            // The message box pane was never ticked, so it reads back off while the alert pane
            // reads back on.
            Assert.False(reopened.IsMessageBox);
            Assert.Equal("Chime", reopened.AudioId);
        }

        [Fact]
        public void ADigitalInputEventOffersTheEnabledInputsOfItsChannelAndStoresTheInputAndMode()
        {
            var channel = new DeviceChannel { Title = "Gate" };
            // Inputs 3 and 4 are enabled and input 5 is not. Input 4 has no title, which shows how
            // the page names an untitled input.
            channel.SetDigitalInputs(new[]
            {
                new ChannelDigitalInput { Id = 3, Title = "Door contact", IsEnabled = true },
                new ChannelDigitalInput { Id = 4, IsEnabled = true },
                new ChannelDigitalInput { Id = 5, Title = "Off" },
            });
            channel = Add(channel);
            Func<IView> page = () => new ViewWrapper { View = new DigitalInputEventDetailView { ViewModel = new DigitalInputEventDetailViewModel() } };
            // The event is opened without a source; the step picks the channel through SourceId.
            var view = OpenEventView(0, EventTypes.DigitalInput, PageViewType.DigitalInputEvent, page);
            var editor = (EventViewModel)view.ViewModel;
            Accept<DigitalInputEventDetailViewModel>(view, PageViewType.DigitalInputEvent, vm =>
            {
                vm.SourceId = channel.Id;
                // Setting SourceId fills the list with the channel's enabled inputs only. The
                // untitled input 4 is listed by its id, "4".
                Assert.Equal(new[] { "Door contact", "4" }, vm.Inputs.Select(x => x.Title));
                vm.InputId = "3";
                vm.ModeId = "Pressed";
            });

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<Event>(editor.Result.Id);
            Assert.Equal(channel.Id, stored.SourceId);
            var data = stored.DecodeAsDigitalInputData();
            // The stored data keeps the input id as "3" and copies its title from the channel.
            Assert.Equal("3", data.Id);
            Assert.Equal("Door contact", data.Title);
            Assert.Equal("Pressed", data.ModeId);
            var reopened = Reopen<DigitalInputEventDetailViewModel>(OpenEventView(stored.Id, 0, PageViewType.DigitalInputEvent, page), PageViewType.DigitalInputEvent);
            Assert.Equal("3", reopened.InputId);
            Assert.Equal("Pressed", reopened.ModeId);
            // The reopened page rebuilds the same two-entry list of enabled inputs from the stored
            // source.
            Assert.Equal(2, reopened.Inputs.Count);
        }

        [Fact]
        public void AVideoWallEventStoresItsScreenViewportAndModeAndNeedsAnObjectUnlessWatchingTheWholeWall()
        {
            var wall = new VideoWall { Title = "Control room" };
            wall.SetScreens(new[] { new VideoWallScreen { Id = 0, Title = "Left" } });
            wall = Add(wall);
            Func<IView> page = () => new ViewWrapper { View = new VideoWallEventDetailView { ViewModel = new VideoWallEventDetailViewModel() } };
            // The video wall page is opened for event type GenericEvent11.
            var view = OpenEventView(0, EventTypes.GenericEvent11, PageViewType.VideoWallEvent, page);
            var editor = (EventViewModel)view.ViewModel;
            // Two steps: mode ObjectShown must not save, and switching the same edits to Entire,
            // which watches the whole wall, must save.
            var applied = Accept<VideoWallEventDetailViewModel>(view, PageViewType.VideoWallEvent,
                vm =>
                {
                    vm.SourceId = wall.Id;
                    // The wall has one screen, yet the page offers two screen entries.
                    Assert.Equal(2, vm.ScreenIndices.Count);
                    vm.ScreenIndex = 1;
                    vm.ViewPortId = 2;
                    vm.Mode = VideoWallEventMode.ObjectShown;
                },
                vm => vm.Mode = VideoWallEventMode.Entire);
            // The first click is not applied, the second is.
            Assert.Equal(new[] { false, true }, applied);
            var data = Session.DataManager.LoadObjectEx<Event>(editor.Result.Id).DecodeAsVideoWallEventData();
            // ScreenIndex 1 and ViewPortId 2 from the page are stored one lower, as screen id 0
            // and viewport id 1.
            Assert.Equal(0, data.ScreenId);
            Assert.Equal(1, data.ViewPortId);
            Assert.Equal(VideoWallEventMode.Entire, data.Mode);
            var reopened = Reopen<VideoWallEventDetailViewModel>(OpenEventView(editor.Result.Id, 0, PageViewType.VideoWallEvent, page), PageViewType.VideoWallEvent);
            // Reopening adds one to each stored id again, giving the page's values 1 and 2.
            Assert.Equal(1, reopened.ScreenIndex);
            Assert.Equal(2, reopened.ViewPortId);
        }
    }
}
