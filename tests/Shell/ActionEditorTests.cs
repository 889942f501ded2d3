/*
 * Opens the action editor for new or stored actions and sets fields on each action type's page
 * view model. It then closes with saving and checks both what the DataManager stored and what a
 * reopened editor shows. Most tests use OpenActionEditor, which never shows the view. Tests about
 * the page list, visible captions and error text use ShowNewAction, which shows the view in a form
 * and pumps messages so bindings apply. A refused save leaves Result.IsApplied false. For each
 * type, a stored round trip is paired with inputs that must be refused: empty hosts, out-of-range
 * ports and addresses, missing targets and missing text.
 */
using System.Linq;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Infrastructure.Tools.Formatters;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Action;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The action editor (ActionViewModel with its action type pages, joined as ActionView joins
    /// them), against the server stand-in.
    /// </summary>
    public class ActionEditorTests : StandInSessionTest
    {

        [Fact]
        public void TheEditorsPageListFollowsTheChosenTypeOntoItsPage()
        {
            var view = new ActionView();
            var editor = (ActionViewModel)view.ViewModel;
            editor.Open(0, new ResourceContext());
            editor.ActionType = ActionTypes.WriteToApplicationLogAction;
            using (var form = new System.Windows.Forms.Form())
            {
                form.Controls.Add(view);
                form.Show();
                System.Windows.Forms.Application.DoEvents();
                // The list is found by its control name, searching through all nested controls.
                var list = view.Controls.Find("_pageList", true).OfType<System.Windows.Forms.ListBox>().Single();
                // The active page is set to the old type's page first, so the type change below
                // must move the selection off a page that is no longer listed.
                editor.ActiveViewType = PageViewType.WriteToApplicationLogAction;
                editor.ActionType = ActionTypes.SendMailAction;
                // DoEvents lets the list react to the type change before it is read.
                System.Windows.Forms.Application.DoEvents();

                var shown = list.Items.Cast<ViewInfo>().ToList();
                // Assert.Same checks that the list holds the very ViewInfo object from ViewInfos,
                // not an equal copy.
                Assert.Same(view.ViewInfos[PageViewType.SendMailAction], list.SelectedItem);
                Assert.DoesNotContain(view.ViewInfos[PageViewType.WriteToApplicationLogAction], shown);
                // _subject lives on the mail page, so at least one visible match shows that the
                // mail page is the one displayed.
                Assert.Contains(view.Controls.Find("_subject", true), x => x.Visible);
            }
        }

        [Fact]
        public void ANewWriteToApplicationLogActionIsStoredAndReopensWithItsMessage()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.WriteToApplicationLogAction;
            var page = editor.GetViewModel<WriteToApplicationLogActionDetailViewModel>(PageViewType.WriteToApplicationLogAction);
            page.LogMessage = "Motion seen at the gate";
            // By now the page has filled in a non-blank title of its own. The test overwrites it,
            // so the stored title must be the one the user typed.
            Assert.False(string.IsNullOrWhiteSpace(page.Title));
            page.Title = "Log the gate";
            editor.Close(true);

            var stored = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id);
            Assert.Equal(ActionTypes.WriteToApplicationLogAction, stored.ActionType);
            Assert.Equal("Log the gate", stored.Title);
            // For this type, the message is stored as the whole Parameters text, with no encoding
            // around it.
            Assert.Equal("Motion seen at the gate", stored.Parameters);

            // A null context is passed when reopening; the type and fields come from storage.
            var reopened = OpenActionEditor(stored.Id, null);
            Assert.Equal(ActionTypes.WriteToApplicationLogAction, reopened.ActionType);
            var reopenedPage = reopened.GetViewModel<WriteToApplicationLogActionDetailViewModel>(PageViewType.WriteToApplicationLogAction);
            Assert.Equal("Motion seen at the gate", reopenedPage.LogMessage);
            Assert.Equal("Log the gate", reopenedPage.Title);
        }

        [Fact]
        public void TheTypePickerOffersNoTypeTheLicenceLacksSortedByNameAndANewActionStartsWithTheFirst()
        {
            var editor = OpenActionEditor(0, new ResourceContext());

            // These three types are not offered for a new action in this session, while mail
            // sending is.
            Assert.DoesNotContain(ActionTypes.PopupObjectAction, editor.KnownNewActionTypes);
            Assert.DoesNotContain(ActionTypes.ManageAccessControlDoorAction, editor.KnownNewActionTypes);
            Assert.DoesNotContain(ActionTypes.OpcClientAction, editor.KnownNewActionTypes);
            Assert.Contains(ActionTypes.SendMailAction, editor.KnownNewActionTypes);
            // Display names must already be in current-culture, case-insensitive order, so OrderBy
            // over the same names gives back the same sequence.
            var names = editor.KnownNewActionTypes.Select(x => x.GetEnumDisplayName()).ToList();
            Assert.Equal(names.OrderBy(x => x, System.StringComparer.CurrentCultureIgnoreCase), names);
            // A new action takes the first type in that sorted list.
            Assert.Equal(editor.KnownNewActionTypes[0], editor.ActionType);
        }

        [Fact]
        public void AnActionOfATypeWithoutPageOpensOnTheDefaultPageWithItsTargetLocked()
        {
            // Record has no page of its own, so the editor falls back to the DefaultAction page.
            var stored = Add(new Action { Title = "Record the gate", ActionType = ActionTypes.Record });
            var editor = OpenActionEditor(stored.Id, null);

            var page = editor.GetViewModel<DefaultActionDetailViewModel>(PageViewType.DefaultAction);
            Assert.True(page.IsLoaded);
            Assert.Equal("Record the gate", page.Title);
            // The target of this stored action cannot be changed from the default page.
            Assert.False(page.ChangeTargetCommand.CanExecute(null));
            // Only the page for the action's own type loads; the other pages stay unloaded.
            Assert.False(editor.GetViewModel<WriteToApplicationLogActionDetailViewModel>(PageViewType.WriteToApplicationLogAction).IsLoaded);
        }

        [Fact]
        public void ANewWriteToAuditLogActionIsStoredWithItsTextAndCriticalFlag()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.WriteToAuditLogAction;
            var page = editor.GetViewModel<WriteToAuditLogActionDetailViewModel>(PageViewType.WriteToAuditLogAction);
            page.LogMessage = "Door forced";
            // IsCritical is checked again after reopening, so the flag must be part of what is
            // stored.
            page.IsCritical = true;
            editor.Close(true);

            var stored = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id);
            Assert.Equal(ActionTypes.WriteToAuditLogAction, stored.ActionType);
            var reopened = OpenActionEditor(stored.Id, null).GetViewModel<WriteToAuditLogActionDetailViewModel>(PageViewType.WriteToAuditLogAction);
            Assert.Equal("Door forced", reopened.LogMessage);
            Assert.True(reopened.IsCritical);
            // Title was never set, so the automatic title stored on save must match the reopened
            // one.
            Assert.Equal(stored.Title, reopened.Title);
        }

        [Fact]
        public void ALogActionWithoutMessageIsNotSaved()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.WriteToAuditLogAction;
            var page = editor.GetViewModel<WriteToAuditLogActionDetailViewModel>(PageViewType.WriteToAuditLogAction);
            // A message of only whitespace counts as missing.
            page.LogMessage = " ";
            editor.Close(true);

            // Close(true) on a refused page leaves Result not applied, and the page's own Validate
            // also fails.
            Assert.False(editor.Result.IsApplied);
            Assert.False(page.Validate());
            // No Action of any kind exists in the session's data after the refusal.
            Assert.Empty(Session.DataReader.GetData<Action>());
        }

        [Fact]
        public void ANewSendMailActionIsStoredForItsServerWithoutAttachment()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.SendMailAction;
            var page = editor.GetViewModel<SendMailActionDetailViewModel>(PageViewType.SendMailAction);
            // The mail action targets the session's server by its id.
            page.TargetId = Session.Server.Id;
            page.To = "guard@example.org";
            page.Subject = "Alarm";
            page.Body = "The gate opened.";
            editor.Close(true);

            var stored = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id);
            Assert.Equal(Session.Server.Id, stored.TargetId);
            var data = stored.DecodeAsMailData();
            // No attachment was picked, so the decoded data reports MailAttacmentModes.None.
            Assert.Equal(MailAttacmentModes.None, data.AttacmentMode);
            var reopened = OpenActionEditor(stored.Id, null).GetViewModel<SendMailActionDetailViewModel>(PageViewType.SendMailAction);
            Assert.Equal("guard@example.org", reopened.To);
            Assert.Equal("Alarm", reopened.Subject);
            Assert.Equal("The gate opened.", reopened.Body);
        }

        [Fact]
        public void ASendMailActionWithoutRecipientIsNotSaved()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.SendMailAction;
            // Only the subject is set; with no recipient the save is refused.
            editor.GetViewModel<SendMailActionDetailViewModel>(PageViewType.SendMailAction).Subject = "Alarm";
            editor.Close(true);

            Assert.False(editor.Result.IsApplied);
        }

        [Fact]
        public void ANewRunProgramActionIsStoredAndTitledAfterTheProgram()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.RunProgramAction;
            var page = editor.GetViewModel<RunProgramActionDetailViewModel>(PageViewType.RunProgramAction);
            page.FilePath = @"C:\Tools\backup.exe";
            page.Parameters = "--full";
            page.WindowMode = RunProgramWindowMode.Hidden;
            // Setting FilePath gave the page an automatic title containing the program's file name
            // before Close.
            Assert.Contains("backup", page.Title);
            editor.Close(true);

            var reopened = OpenActionEditor(editor.Result.Id, null).GetViewModel<RunProgramActionDetailViewModel>(PageViewType.RunProgramAction);
            Assert.Equal(@"C:\Tools\backup.exe", reopened.FilePath);
            Assert.Equal("--full", reopened.Parameters);
            Assert.Equal(RunProgramWindowMode.Hidden, reopened.WindowMode);
        }

        [Fact]
        public void ANewHttpRequestActionIsStoredWithItsPasswordOnlyWhenSet()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.SendHttpRequestAction;
            var page = editor.GetViewModel<SendHttpRequestActionDetailViewModel>(PageViewType.SendHttpRequestAction);
            page.Host = "siren.local";
            page.Port = 8080;
            page.Command = "/alarm?on=1";
            page.User = "operator";
            // Both the password and its repeat are set, but IsSetPassword is not, and the stored
            // password comes back null.
            page.Password = page.Password2 = "secret";
            editor.Close(true);

            var stored = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id);
            Assert.Null(stored.DecodeAsHttpRequestData().Password);

            editor = OpenActionEditor(stored.Id, null);
            page = editor.GetViewModel<SendHttpRequestActionDetailViewModel>(PageViewType.SendHttpRequestAction);
            Assert.Equal("siren.local", page.Host);
            Assert.Equal(8080, page.Port);
            Assert.Equal("/alarm?on=1", page.Command);
            // On reopening, setting IsSetPassword before the password pair is what makes the
            // second save store the password.
            page.IsSetPassword = true;
            page.Password = page.Password2 = "secret";
            editor.Close(true);
            Assert.Equal("secret", Session.DataManager.LoadObjectEx<Action>(stored.Id).DecodeAsHttpRequestData().Password);
        }

        /// <summary>
        /// Each row breaks one rule while the others hold: an empty host, port 0, port 65536 (one
        /// past the highest TCP port, 65535), and a command containing a space.
        /// </summary>
        [Theory]
        [InlineData("", 80, "/on")]
        [InlineData("siren.local", 0, "/on")]
        [InlineData("siren.local", 65536, "/on")]
        [InlineData("siren.local", 80, "/alarm on")]
        public void AnHttpRequestActionWithoutHostValidPortOrSpacelessPathIsNotSaved(string host, int port, string command)
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.SendHttpRequestAction;
            var page = editor.GetViewModel<SendHttpRequestActionDetailViewModel>(PageViewType.SendHttpRequestAction);
            page.Host = host;
            page.Port = port;
            page.Command = command;
            editor.Close(true);

            Assert.False(editor.Result.IsApplied);
        }

        [Fact]
        public void ANewSendSmsActionIsStoredWithItsNumberAndText()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.SendSmsAction;
            var page = editor.GetViewModel<SendSmsActionDetailViewModel>(PageViewType.SendSmsAction);
            page.PhoneNumber = "+441234567890";
            page.SmsText = "Gate open";
            editor.Close(true);

            var reopened = OpenActionEditor(editor.Result.Id, null).GetViewModel<SendSmsActionDetailViewModel>(PageViewType.SendSmsAction);
            Assert.Equal("+441234567890", reopened.PhoneNumber);
            Assert.Equal("Gate open", reopened.SmsText);
        }

        /// <summary>
        /// Rows: an empty number, a number made of letters and a space, and text that is only a
        /// space; each alone must block the save.
        /// </summary>
        [Theory]
        [InlineData("", "Gate open")]
        [InlineData("call me", "Gate open")]
        [InlineData("+441234567890", " ")]
        public void ASendSmsActionWithoutValidNumberOrTextIsNotSaved(string phoneNumber, string text)
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.SendSmsAction;
            var page = editor.GetViewModel<SendSmsActionDetailViewModel>(PageViewType.SendSmsAction);
            page.PhoneNumber = phoneNumber;
            page.SmsText = text;
            editor.Close(true);

            Assert.False(editor.Result.IsApplied);
        }

        [Fact]
        public void ANewSnmpTrapActionIsStoredWithItsManagerAndTrap()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.SnmpTrapAction;
            var page = editor.GetViewModel<SnmpTrapActionDetailViewModel>(PageViewType.SnmpTrapAction);
            page.Host = "nms.local";
            // 162 is the standard SNMP trap port.
            page.Port = 162;
            page.Community = "public";
            page.TrapOid = "1.3.6.1.4.1.99.1";
            page.Message = "Alarm";
            editor.Close(true);

            var reopened = OpenActionEditor(editor.Result.Id, null).GetViewModel<SnmpTrapActionDetailViewModel>(PageViewType.SnmpTrapAction);
            Assert.Equal("nms.local", reopened.Host);
            Assert.Equal(162, reopened.Port);
            Assert.Equal("public", reopened.Community);
            Assert.Equal("1.3.6.1.4.1.99.1", reopened.TrapOid);
            Assert.Equal("Alarm", reopened.Message);
        }

        [Fact]
        public void ANewStartAudioOutputActionIsStoredWithItsFileDurationAndRepeats()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.StartAudioOutputAction;
            var page = editor.GetViewModel<StartAudioOutputActionDetailViewModel>(PageViewType.StartAudioOutputAction);
            page.Path = "siren.wav";
            // A duration of 30 with RepeatCount 0 is accepted, and the duration is stored as the
            // unsigned SecondsToPlay.
            page.Duration = 30;
            page.RepeatCount = 0;
            editor.Close(true);

            var data = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id).DecodeAsStartAudioOutputData();
            Assert.Equal(30u, data.SecondsToPlay);
            var reopened = OpenActionEditor(editor.Result.Id, null).GetViewModel<StartAudioOutputActionDetailViewModel>(PageViewType.StartAudioOutputAction);
            Assert.Equal("siren.wav", reopened.Path);
            Assert.Equal(30u, reopened.Duration);
            Assert.Equal(0u, reopened.RepeatCount);

            // A second new action sets only Duration to 5 and leaves Path empty, and that save is
            // refused.
            editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.StartAudioOutputAction;
            editor.GetViewModel<StartAudioOutputActionDetailViewModel>(PageViewType.StartAudioOutputAction).Duration = 5;
            editor.Close(true);
            Assert.False(editor.Result.IsApplied);
        }

        [Fact]
        public void ANewMqttPublishActionIsStoredWithItsTopicTextAndQualityOfService()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.MqttClientAction;
            var page = editor.GetViewModel<MqttClientActionDetailViewModel>(PageViewType.MqttClientAction);
            page.Topic = "site/gate";
            page.Text = "open";
            // ExactlyOnce is the highest MQTT quality of service, and the reopened page must show
            // the same enum value.
            page.QoS = MqttClientWillQoS.ExactlyOnce;
            editor.Close(true);

            var reopened = OpenActionEditor(editor.Result.Id, null).GetViewModel<MqttClientActionDetailViewModel>(PageViewType.MqttClientAction);
            Assert.Equal("site/gate", reopened.Topic);
            Assert.Equal("open", reopened.Text);
            Assert.Equal(MqttClientWillQoS.ExactlyOnce, reopened.QoS);
        }

        [Fact]
        public void AModbusWriteStoresItsSizeOnlyForRegistersAndLoadsNoSizeAsOne()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.ModbusClientAction;
            var page = editor.GetViewModel<ModbusClientActionDetailViewModel>(PageViewType.ModbusClientAction);
            // With Coils chosen, the Size of 2 set on the page is stored as 0, as asserted below.
            page.DataModel = ModbusDataModel.Coils;
            page.Address = 17;
            page.Value = 1;
            page.Size = 2;
            editor.Close(true);

            var stored = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id).DecodeAsModbusClientAction();
            Assert.Equal(17u, stored.Address);
            Assert.Equal(0u, stored.Size);
            var reopened = OpenActionEditor(editor.Result.Id, null).GetViewModel<ModbusClientActionDetailViewModel>(PageViewType.ModbusClientAction);
            Assert.Equal(ModbusDataModel.Coils, reopened.DataModel);
            Assert.Equal(1, reopened.Value);
            // A stored Size of 0 loads back as 1, so the reopened page shows 1, neither the stored
            // 0 nor the 2 that was typed.
            Assert.Equal(1, reopened.Size);
        }

        /// <summary>
        /// Rows: address 65536 (one past 65535, the last 16-bit Modbus address), address -1, and
        /// value 2 for a coil, which holds only 0 or 1.
        /// </summary>
        [Theory]
        [InlineData(ModbusDataModel.Coils, 65536, 1)]
        [InlineData(ModbusDataModel.Coils, -1, 1)]
        [InlineData(ModbusDataModel.Coils, 1, 2)]
        public void AModbusWriteOutsideTheAddressRangeOrACoilValueOtherThanABitIsNotSaved(ModbusDataModel dataModel, int address, int value)
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.ModbusClientAction;
            var page = editor.GetViewModel<ModbusClientActionDetailViewModel>(PageViewType.ModbusClientAction);
            page.DataModel = dataModel;
            page.Address = address;
            page.Value = value;
            editor.Close(true);

            Assert.False(editor.Result.IsApplied);
        }

        [Fact]
        public void AHighlightOnMapActionAppliedToAChannelKeepsItAsTargetAndStoresTheMap()
        {
            var channel = Add(new DeviceChannel { Title = "Gate" });
            var map = Add(new Map { Title = "Site plan" });
            // The context's ApplyTo channel becomes the page's target as soon as the type is
            // chosen.
            var editor = OpenActionEditor(0, new ResourceContext { ApplyTo = channel });
            editor.ActionType = ActionTypes.HighlightOnMapAction;
            var page = editor.GetViewModel<HighlightOnMapActionDetailViewModel>(PageViewType.HighlightOnMapAction);
            Assert.Equal(channel.Id, page.TargetId);
            // Before a map is picked, the page holds a map object with Id 0 rather than null.
            Assert.Equal(0, page.Map.Id);
            page.Map = map;
            editor.Close(true);

            var stored = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id);
            Assert.Equal(channel.Id, stored.TargetId);
            // The map is stored by id in ResourceParameterId, separate from TargetId.
            Assert.Equal(map.Id, stored.ResourceParameterId);
            var reopened = OpenActionEditor(stored.Id, null).GetViewModel<HighlightOnMapActionDetailViewModel>(PageViewType.HighlightOnMapAction);
            Assert.Equal(map.Id, reopened.Map.Id);
        }

        [Fact]
        public void AHighlightOnMapActionWithoutChannelIsNotSaved()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            editor.ActionType = ActionTypes.HighlightOnMapAction;
            // The context gives no channel, so the page has no target and the save is refused.
            editor.Close(true);

            Assert.False(editor.Result.IsApplied);
        }

        [Fact]
        public void AnActivateRecordingProfileActionIsStoredWithItsProfileAndNotSavedWithout()
        {
            var channel = Add(new DeviceChannel { Title = "Gate" });
            var profile = Add(new RecordingProfile { Title = "Night" });
            var editor = OpenActionEditor(0, new ResourceContext { ApplyTo = channel });
            editor.ActionType = ActionTypes.ActivateSubstreamRecordingProfileAction;
            var page = editor.GetViewModel<ActivateRecordingProfileActionDetailViewModel>(PageViewType.ActivateSubstreamRecordingProfileAction);
            // The first Close is refused because no profile is set, and the same editor stays
            // usable: picking a profile and closing again stores it.
            editor.Close(true);
            Assert.False(editor.Result.IsApplied);

            page.RecordingProfile = profile;
            editor.Close(true);

            var stored = Session.DataManager.LoadObjectEx<Action>(editor.Result.Id);
            Assert.Equal(ActionTypes.ActivateSubstreamRecordingProfileAction, stored.ActionType);
            Assert.Equal(profile.Id, stored.ResourceParameterId);
            var reopened = OpenActionEditor(stored.Id, null).GetViewModel<ActivateRecordingProfileActionDetailViewModel>(PageViewType.ActivateSubstreamRecordingProfileAction);
            // The reopened page shows the profile by its stored title.
            Assert.Equal("Night", reopened.RecordingProfileTitle);
        }

        [Fact]
        public void APickedTargetShowsAtOnceAndTheAutomaticTitleFollowsIt()
        {
            var view = new ActionView();
            using (var form = new System.Windows.Forms.Form())
            {
                var editor = ShowNewAction(form, view, ActionTypes.SendMailAction, PageViewType.SendMailAction);
                var page = editor.GetViewModel<SendMailActionDetailViewModel>(PageViewType.SendMailAction);
                // Only TargetId is set, and no DoEvents runs before the checks, so the edit box
                // and the title must update from the property change itself.
                page.TargetId = SystemId.BuiltInCentralServerId;

                // The target box is found by its caption among the visible controls across the
                // whole control tree.
                var target = ControlTree.AllControls(view).OfType<GarvanexIconEditBox>().Single(x => x.Visible && x.Caption == "Server");
                Assert.Equal("Central server", target.GarvanexIconTextEditButton.IconTextEdit.Text);
                var title = ControlTree.AllControls(view).OfType<GarvanexTextBox>().Single(x => x.Visible && x.Caption == "Title");
                // The automatic title includes the target's display name.
                Assert.Contains("Central server", title.TextEdit.Text);
            }
        }

        [Fact]
        public void AnActionWithoutItsRequiredTargetIsRefusedNamingTheTargetsCaption()
        {
            var view = new ActionView();
            using (var form = new System.Windows.Forms.Form())
            {
                var editor = ShowNewAction(form, view, ActionTypes.ControlDigitalOutputAction, PageViewType.ControlDigitalOutputAction);
                // No output channel was picked, so besides refusing the save, the editor puts an
                // error text on the visible target box.
                editor.Close(true);

                Assert.False(editor.Result.IsApplied);
                Assert.Contains(ControlTree.AllControls(view).OfType<GarvanexIconEditBox>(), x => x.Visible && x.GarvanexIconTextEditButton.IconTextEdit.ErrorText == "Channel is not selected.");
            }
        }

        [Fact]
        public void TheTypePickersSearchBoxLeavesOnlyTheTypesItFinds()
        {
            var editor = OpenActionEditor(0, new ResourceContext());
            var shown = new System.Collections.Generic.List<string>();
            // The test relies on Execute not returning until the picker closes. The WinForms timer
            // ticks on the UI thread inside that dialog's message loop, types into its search box,
            // records the rows left and closes the dialog, after which the asserts run.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in System.Windows.Forms.Application.OpenForms.OfType<Garvanex.Infrastructure.Bindings.ViewDialog>().ToList())
                    {
                        // The grid rows are read right after EditValue is set, so filtering must
                        // take effect without further message pumping.
                        ControlTree.AllControls(dialog).OfType<Garvanex.Controls.Controls.GarvanexSearchControl>().Single(x => x.Visible).EditValue = "mail";
                        var grid = (DevExpress.XtraGrid.Views.Grid.GridView)ControlTree.AllControls(dialog).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                        shown.AddRange(Enumerable.Range(0, grid.DataRowCount).Select(x => ((Garvanex.Shell.Views.Common.CategorizedItemGridItem)grid.GetRow(x)).Text));
                        dialog.Close();
                    }
                };
                timer.Start();
                editor.SelectActionTypeCommand.Execute(null);
            }

            Assert.NotEmpty(shown);
            // The search text is lower-case while every row contains Mail capitalised, so matching
            // ignores case.
            Assert.All(shown, x => Assert.Contains("Mail", x));
        }

        [Fact]
        public void SendEventToClientsPlaySoundTickSurvivesItsRecipientPicker()
        {
            var view = new ActionView();
            using (var form = new System.Windows.Forms.Form())
            {
                var editor = ShowNewAction(form, view, ActionTypes.SendEventToClientAction, PageViewType.SendEventToClientAction);
                var page = editor.GetViewModel<SendEventToClientActionDetailViewModel>(PageViewType.SendEventToClientAction);
                // IsPlayAudio is set before the recipient picker opens. The timer closes every
                // open ViewDialog without a choice, and the flag must still be set afterwards.
                page.IsPlayAudio = true;
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.OfType<Garvanex.Infrastructure.Bindings.ViewDialog>().ToList().ForEach(x => x.Close());
                    timer.Start();
                    page.SelectSendToCommand.Execute(null);
                }

                Assert.True(page.IsPlayAudio);
            }
        }

        /// <summary>
        /// The editor of a new action of the type shown in the form on the type's page.
        /// </summary>
        private static ActionViewModel ShowNewAction(System.Windows.Forms.Form form, ActionView view, ActionTypes type, PageViewType page)
        {
            // Opened before it is shown, as the tables open an editor.
            view.CreatePages();
            var editor = (ActionViewModel)view.ViewModel;
            editor.Open(0, new ResourceContext());
            form.Controls.Add(view);
            form.Show();
            // Type and page are set after Show, so the view follows them through its bindings, and
            // DoEvents lets those changes reach the controls before the test reads them.
            editor.ActionType = type;
            editor.ActiveViewType = page;
            System.Windows.Forms.Application.DoEvents();
            return editor;
        }

        /// <summary>
        /// The editor as the actions table opens it: ActionView creates every type's page.
        /// </summary>
        private static ActionViewModel OpenActionEditor(int id, ResourceContext context)
        {
            // The view is never shown; tests that use this helper read and set the page view
            // models directly, without bindings.
            var view = new ActionView();
            view.CreatePages();
            var editor = (ActionViewModel)view.ViewModel;
            // Id 0 opens a new action, and the context then supplies any target. A stored id loads
            // that action, and the context may be null.
            editor.Open(id, context);
            return editor;
        }
    }
}
