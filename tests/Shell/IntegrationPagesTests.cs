/*
 * Opens integration editors and the action and event pages, changes them, saves with Close(true),
 * and reads the results back through Session.DataManager. Edit serves editors whose views already
 * list their pages: it creates the pages, opens the object, hosts the view in a form, runs the
 * change, and saves. OpenPage builds a frame that holds a single page view for action and event
 * editors, and Accept then shows and saves it. Validation errors are read through ErrorOf by
 * property name, and Result.IsApplied tells whether the save went through. Reopening an editor on
 * the stored id checks that the values survive.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Action;
using Garvanex.Shell.Views.DetailViews.BolidOrionConfig;
using Garvanex.Shell.Views.DetailViews.DataChannel;
using Garvanex.Shell.Views.DetailViews.Event;
using Garvanex.Shell.Views.DetailViews.ExternalService;
using Garvanex.Shell.Views.DetailViews.ExternalService.Camio;
using Garvanex.Shell.Views.DetailViews.ExternalServiceGroup;
using Garvanex.Shell.Views.DetailViews.ExternalDatabase;
using Garvanex.Shell.Views.DetailViews.GsmModem;
using Garvanex.Shell.Views.DetailViews.MailServer;
using Garvanex.Shell.Views.DetailViews.ModbusClient;
using Garvanex.Shell.Views.DetailViews.OpcClientConfig;
using Garvanex.Views;
using Xunit;
using ErrorInfo = DevExpress.XtraEditors.DXErrorProvider.ErrorInfo;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The integration editors (external services, alarm panels, OPC clients and the others) as the
    /// tables open them, and their action and event pages, saving to and reading from the server
    /// stand-in.
    /// </summary>
    public class IntegrationPagesTests : StandInSessionTest
    {

        /// <summary>
        /// Opens the object (0: a new one made in the context) in the editor as the tables do (its
        /// pages made, shown in a window), lets the test change it, and saves.
        /// </summary>
        private static ICSObjectViewModel Edit(BaseObjectView view, int id, ResourceContext context, System.Action<BaseObjectViewModel> change)
        {
            // Pages are created before Open, so their view models exist when the object is loaded.
            // Id 0 creates a new object, using the context when one is given; the tests pass null
            // where none is needed.
            view.CreatePages();
            var editor = (BaseObjectViewModel)view.ViewModel;
            ((ICSObjectViewModel)editor).Open(id, context);
            using (var form = new Form())
            {
                form.Controls.Add(new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons });
                form.Show();
                // DoEvents lets the shown form process its messages before the test changes
                // anything.
                Application.DoEvents();
                change(editor);
                // Close(true) saves. The editor's Result then carries the saved id and IsApplied.
                editor.Close(true);
            }

            return (ICSObjectViewModel)editor;
        }

        /// <summary>
        /// An editor frame (the action or event view model) with the one page view of the type
        /// given, opened on the object (0: new), as the action and event editors show their pages.
        /// </summary>
        private static BaseObjectView OpenPage(BaseObjectViewModel viewModel, int id, PageViewType pageType, Func<Garvanex.Infrastructure.Bindings.IView> activator)
        {
            var view = new BaseObjectView { ViewModel = viewModel };
            // With only this one view info, only this page is created. The page title is the enum
            // name.
            view.ViewInfos.Add(pageType, new ViewInfo { Text = pageType.ToString(), Activator = activator });
            view.CreatePages();
            ((ICSObjectViewModel)viewModel).Open(id, new ResourceContext());
            return view;
        }

        /// <summary>
        /// Shows the editor in a window, lets the test change it, then saves.
        /// </summary>
        private static void Accept(BaseObjectView view, System.Action change)
        {
            using (var form = new Form())
            {
                form.Controls.Add(new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons });
                form.Show();
                Application.DoEvents();
                change();
                // A second DoEvents lets messages queued by the change run before the save.
                Application.DoEvents();
                ((BaseObjectViewModel)view.ViewModel).Close(true);
            }
        }


        [Fact]
        public void AnExternalServiceActionNeedsOneOfTheServicesActionsAndIsSavedWithIt()
        {
            // The service lists one target action, "alarm" titled "Raise alarm". The action page
            // offers these as choices.
            var service = Add(new ExternalService { Title = "Dispatch", TargetActions = new System.Collections.Generic.List<TitleIdPair> { new TitleIdPair { Id = "alarm", Title = "Raise alarm" } } });
            var editor = new ActionViewModel();
            var view = OpenPage(editor, 0, PageViewType.ExternalServiceAction,
                () => new ViewWrapper { View = new ExternalServiceActionDetailView { ViewModel = new ExternalServiceActionDetailViewModel() } });
            // The action type is set after the page is opened, before the page is used.
            editor.ActionType = ActionTypes.ExternalServiceAction;
            Accept(view, () =>
            {
                var page = editor.GetViewModel<ExternalServiceActionDetailViewModel>(PageViewType.ExternalServiceAction);
                page.Title = "Call dispatch";
                page.ExternalServiceId = service.Id;
                page.Validate();
                // Without a chosen action id, validation reports an error on ActionId.
                Assert.NotEmpty(ErrorOf(page, nameof(page.ActionId)));
                Assert.Equal(new[] { "alarm" }, page.Actions.Select(x => x.Key));
                page.ActionId = "alarm";
                page.Data = "Gate {0}";
                Assert.Empty(ErrorOf(page, nameof(page.ActionId)));
            });

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.Action>(editor.Result.Id);
            // The chosen service is stored as the action's ResourceParameterId.
            Assert.Equal(service.Id, stored.ResourceParameterId);
            var reopened = new ActionViewModel();
            OpenPage(reopened, stored.Id, PageViewType.ExternalServiceAction,
                () => new ViewWrapper { View = new ExternalServiceActionDetailView { ViewModel = new ExternalServiceActionDetailViewModel() } });
            var reopenedPage = reopened.GetViewModel<ExternalServiceActionDetailViewModel>(PageViewType.ExternalServiceAction);
            Assert.Equal("alarm", reopenedPage.ActionId);
            // The title is looked up from the service's list by the stored id "alarm".
            Assert.Equal("Raise alarm", reopenedPage.ActionTitle);
            Assert.Equal("Gate {0}", reopenedPage.Data);
        }

        [Fact]
        public void AnExternalServiceEventOffersTheEventsOfTheSourcesServicesInTheGroupAndIsSavedWithOne()
        {
            var group = Add(new ExternalServiceGroup { Title = "Cloud" });
            var service = Add(new ExternalService { Title = "Analytics", ParentId = group.Id, TargetEvents = new System.Collections.Generic.List<TitleIdPair> { new TitleIdPair { Id = "loiter", Title = "Loitering" }, new TitleIdPair { Id = "crowd", Title = "Crowd" } } });
            var channel = Add(new DeviceChannel { Title = "Gate camera" });
            // The relation makes the channel a child of the service, so the service's events are
            // offered for events whose source is this channel.
            Add(new Relation { ParentId = service.Id, ChildId = channel.Id });
            var editor = new EventViewModel();
            var view = OpenPage(editor, 0, PageViewType.ExternalServiceEvent,
                () => new ViewWrapper { View = new Garvanex.Shell.Views.DetailViews.Event.ExternalServiceDetailView { ViewModel = new ExternalServciceEventDetailViewModel() } });
            editor.EventType = EventTypes.ExternalServiceEvent;
            Accept(view, () =>
            {
                var page = editor.GetViewModel<ExternalServciceEventDetailViewModel>(PageViewType.ExternalServiceEvent);
                page.Title = "Loitering at the gate";
                page.SourceId = channel.Id;
                page.Validate();
                // With only a source set, both the group and the event are reported missing, so
                // Accept's save does not apply.
                Assert.NotEmpty(ErrorOf(page, nameof(page.GroupTitle)));
                Assert.NotEmpty(ErrorOf(page, nameof(page.EventId)));
            });
            // Without a group and an event the event is not saved.
            Assert.False(editor.Result.IsApplied);

            // An event stored with the group (as the group picker leaves it) reopens offering the
            // group's events with its event chosen; another event chosen is saved with its title.
            var stored = new Event { Title = "Loitering", EventType = EventTypes.ExternalServiceEvent, SourceId = channel.Id, ResourceParameterId = group.Id };
            // Encode writes the event id and title into the event before it is added.
            new ExternalServiceEventData { Id = "loiter", Title = "Loitering" }.Encode(stored);
            stored = Add(stored);
            editor = new EventViewModel();
            view = OpenPage(editor, stored.Id, PageViewType.ExternalServiceEvent,
                () => new ViewWrapper { View = new Garvanex.Shell.Views.DetailViews.Event.ExternalServiceDetailView { ViewModel = new ExternalServciceEventDetailViewModel() } });
            Accept(view, () =>
            {
                var page = editor.GetViewModel<ExternalServciceEventDetailViewModel>(PageViewType.ExternalServiceEvent);
                Assert.Equal("Cloud", page.GroupTitle);
                // The events are listed in the order of the service's TargetEvents.
                Assert.Equal(new[] { "loiter", "crowd" }, page.Events.Select(x => x.Key));
                Assert.Equal("loiter", page.EventId);
                page.EventId = "crowd";
                page.Title = "Loitering at the gate";
            });

            Assert.True(editor.Result.IsApplied);
            var saved = Session.DataManager.LoadObjectEx<Event>(stored.Id);
            Assert.Equal("Loitering at the gate", saved.Title);
            Assert.Equal(group.Id, saved.ResourceParameterId);
            var data = saved.DecodeAsExternalServiceEventData();
            // Choosing "crowd" saves both its id and its title, taken from the service's list.
            Assert.Equal(new[] { "crowd", "Crowd" }, new[] { data.Id, data.Title });
        }

        [Fact]
        public void ACamioServiceIsCreatedInItsGroupAndReopensWithItsOwnPages()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.ExternalServicesGroup));
            // A new group is created with a null context; its title is set on the Details page.
            var group = Edit(new ExternalServiceGroupView(), 0, null,
                x => x.GetViewModel<ExternalServiceGroupDetailViewModel>(PageViewType.Details).Title = "Cloud");
            Assert.Equal("Cloud", Session.DataManager.LoadObjectEx<ExternalServiceGroup>(group.Result.Id).Title);

            Assert.True(Utils.HasEditor(CSObjectTypes.ExternalService));
            // AfterCreate sets the new service's type to Camio. The editor then hides Details and
            // uses the CamioDetails page.
            var context = new ResourceContext { AfterCreate = x => ((ExternalService)x).ServiceType = ExternalService.CamioServiceType };
            var created = Edit(new ExternalServiceView(), 0, context, x =>
            {
                Assert.False(x.PageViewModelInfos[PageViewType.Details].IsVisible);
                var page = x.GetViewModel<CamioExternalServiceDetailViewModel>(PageViewType.CamioDetails);
                page.Title = "Camio";
                // The group chosen on the page is stored as the service's ParentId.
                page.ExternalServiceGroupId = group.Result.Id;
            });

            var stored = Session.DataManager.LoadObjectEx<ExternalService>(created.Result.Id);
            Assert.Equal(ExternalService.CamioServiceType, stored.ServiceType);
            Assert.Equal(group.Result.Id, stored.ParentId);
            Edit(new ExternalServiceView(), stored.Id, null,
                x => Assert.Equal("Camio", x.GetViewModel<CamioExternalServiceDetailViewModel>(PageViewType.CamioDetails).Title));
        }
        [Fact]
        public void AnAlarmPanelConnectionIsCreatedEnabledWithAValidPortAndReopens()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.BolidOrionConfig));
            var created = Edit(new BolidOrionConfigView(), 0, null, x =>
            {
                var editor = (BolidOrionConfigViewModel)x;
                editor.Title = "Panel";
                editor.Host = "panel.local";
                // 70000 is above the largest TCP port, 65535, so Port gets an error; 4001
                // validates.
                editor.Port = 70000;
                editor.Validate();
                Assert.NotEmpty(ErrorOf(editor, nameof(editor.Port)));
                editor.Port = 4001;
                Assert.True(editor.Validate());
            });

            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.BolidOrionConfig>(created.Result.Id);
            // The new connection is stored enabled even though the test never sets IsEnabled.
            Assert.True(stored.IsEnabled);
            Assert.Equal(4001, stored.Port);
            Edit(new BolidOrionConfigView(), stored.Id, null, x => Assert.Equal("panel.local", ((BolidOrionConfigViewModel)x).Host));
        }
        [Fact]
        public void AnOpcClientConnectionNeedsAProgIdAndIsSavedWithItsPassword()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.OpcClientConfig));
            var created = Edit(new OpcClientConfigView(), 0, null, x =>
            {
                var editor = (OpcClientConfigViewModel)x;
                editor.Title = "Boiler house";
                editor.ServerId = SystemId.BuiltInCentralServerId;
                editor.Host = "opc.local";
                editor.Username = "operator";
                editor.Validate();
                // ProgId is required; its error appears once the other fields are filled.
                Assert.NotEmpty(ErrorOf(editor, nameof(editor.ProgId)));
                editor.ProgId = "Vendor.OPC.1";
                // The password is written only when the block's IsPasswordSet flag is on.
                editor.PasswordBlock.IsPasswordSet.Value = true;
                editor.PasswordBlock.Password1.Value = "secret";
            });

            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.OpcClientConfig>(created.Result.Id);
            Assert.Equal("Vendor.OPC.1", stored.ProgId);
            Assert.Equal("secret", stored.Password);
            Edit(new OpcClientConfigView(), stored.Id, null, x =>
            {
                var editor = (OpcClientConfigViewModel)x;
                Assert.Equal("opc.local", editor.Host);
                // On reopening, the block shows a stored password as set but never fills in its
                // text.
                Assert.True(editor.PasswordBlock.IsPasswordSet.ValueT);
                Assert.True(string.IsNullOrEmpty(editor.PasswordBlock.Password1.ValueT));
            });
        }
        [Fact]
        public void AnOpcClientActionNeedsAVariableAndIsSavedWithItsValue()
        {
            var client = Add(new OpcClientConfig { Title = "Boiler house" });
            var editor = new ActionViewModel();
            var view = OpenPage(editor, 0, PageViewType.OpcClientAction,
                () => new ViewWrapper { View = new OpcClientActionDetailView { ViewModel = new OpcClientActionDetailViewModel() } });
            editor.ActionType = ActionTypes.OpcClientAction;
            Accept(view, () =>
            {
                var page = editor.GetViewModel<OpcClientActionDetailViewModel>(PageViewType.OpcClientAction);
                page.TargetId = client.Id;
                page.Title = "Start the pump";
                page.Validate();
                // Without a variable, validation fails, the value parameter stays hidden, and the
                // action is not saved.
                Assert.NotEmpty(ErrorOf(page, nameof(page.VariableId)));
                Assert.False(page.Parameter1.IsVisible);
            });
            Assert.False(editor.Result.IsApplied);

            // An action stored with its variable (as the variable picker leaves it) shows the value
            // and keeps an edit of it.
            var variable = Add(new Variable { Title = "Pump" });
            var stored = new global::CentralServer.Action { Title = "Start the pump", ActionType = ActionTypes.OpcClientAction, TargetId = client.Id };
            // The encoded data holds the variable id, its type and a value. The reopened page
            // shows the variable by title and makes Parameter1 visible.
            new OpcClientActionData { VariableId = variable.Id, ValueType = TypeCode.Boolean, Value = "false" }.Encode(stored);
            stored = Add(stored);
            editor = new ActionViewModel();
            view = OpenPage(editor, stored.Id, PageViewType.OpcClientAction,
                () => new ViewWrapper { View = new OpcClientActionDetailView { ViewModel = new OpcClientActionDetailViewModel() } });
            Accept(view, () =>
            {
                var page = editor.GetViewModel<OpcClientActionDetailViewModel>(PageViewType.OpcClientAction);
                Assert.Equal("Pump", page.VariableId.Text);
                Assert.True(page.Parameter1.IsVisible);
                page.Parameter1.Value = "true";
            });

            var saved = Session.DataManager.LoadObjectEx<global::CentralServer.Action>(stored.Id).DecodeAsOpcClientActionData();
            Assert.Equal(variable.Id, saved.VariableId);
            Assert.Equal(TypeCode.Boolean, saved.ValueType);
            // The value edited to "true" is saved with the Boolean type it had.
            Assert.Equal("true", saved.Value);
        }
        [Fact]
        public void AlarmPanelEventsNeedACodeThePanelDefinesAndTheCameraEventItsPanel()
        {
            var editor = new EventViewModel();
            var view = OpenPage(editor, 0, PageViewType.BolidOrionCameraEvent,
                () => new ViewWrapper { View = new BolidOrionCameraEventDetailView { ViewModel = new BolidOrionCameraEventDetailViewModel() } });
            editor.EventType = EventTypes.BolidOrionCamera;
            Accept(view, () =>
            {
                var page = editor.GetViewModel<BolidOrionCameraEventDetailViewModel>(PageViewType.BolidOrionCameraEvent);
                page.Title = "Panel camera";
                page.Validate();
                // A new camera event with only a title lacks both the panel and the code.
                Assert.NotEmpty(ErrorOf(page, nameof(page.BolidOrionId)));
                Assert.NotEmpty(ErrorOf(page, nameof(page.Code)));
                page.BolidOrionId = Add(new BolidOrionConfig { Title = "Panel" }).Id;
                page.Validate();
                Assert.Empty(ErrorOf(page, nameof(page.BolidOrionId)));
                // A code the panel does not define is refused.
                page.Code = (OrionCameraEventCodes)7;
                page.Validate();
                Assert.NotEmpty(ErrorOf(page, nameof(page.Code)));
            });
            Assert.False(editor.Result.IsApplied);

            var events = new EventViewModel();
            // The plain panel-event page view model is set without any view. The event type is set
            // after Open, and the same undefined-code check applies.
            events.SetPageViewModel(PageViewType.BolidOrionEvent, new BolidOrionEventDetailViewModel());
            events.Open(0);
            events.EventType = EventTypes.BolidOrion;
            var eventPage = events.GetViewModel<BolidOrionEventDetailViewModel>(PageViewType.BolidOrionEvent);
            eventPage.Code = (OrionEventCodes)7;
            eventPage.Validate();
            Assert.NotEmpty(ErrorOf(eventPage, nameof(eventPage.Code)));
        }
        [Fact]
        public void ADataChannelIsCreatedOnItsDataSourceWithItsOwnSourceIdKept()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.DataChannel));
            var source = Add(new DataSource { Title = "Scales", ServerId = SystemId.BuiltInCentralServerId });
            string sourceGuid = null;
            var created = Edit(new DataChannelView(), 0, null, x =>
            {
                var page = x.GetViewModel<DataChannelDetailViewModel>(PageViewType.Details);
                page.Title = "Weight";
                page.DataSourceId = source.Id;
                page.DataId = "weight";
                // The page generates the source GUID before saving. The stored Guid, formatted "D"
                // and upper-cased, must equal that string.
                sourceGuid = page.SourceGuid;
            });

            var stored = Session.DataManager.LoadObjectEx<DataChannel>(created.Result.Id);
            // The chosen data source becomes the channel's ParentId.
            Assert.Equal(source.Id, stored.ParentId);
            Assert.Equal("weight", stored.DataId);
            Assert.Equal(sourceGuid, stored.SourceGuid.ToString("D").ToUpperInvariant());
            Edit(new DataChannelView(), stored.Id, null,
                x => Assert.Equal(sourceGuid, x.GetViewModel<DataChannelDetailViewModel>(PageViewType.Details).SourceGuid));
        }
        [Fact]
        public void AModbusClientIsCreatedOnWithAUnitIdOfOneByteAndReopensAndItsHostMessageNamesTheField()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.ModbusClient));
            var created = Edit(new ModbusClientView(), 0, null, x =>
            {
                var page = x.GetViewModel<ModbusClientDetailViewModel>(PageViewType.Details);
                // A new Modbus client starts enabled.
                Assert.True(page.IsEnabled);
                // Checked before its view named the fields, the page's first messages name them too.
                Assert.StartsWith("Server ", ErrorOf(page, nameof(page.ServerId)));
                page.Title = "Pump controller";
                page.ServerId = SystemId.BuiltInCentralServerId;
                page.Host = "not a host";
                page.Port = 502;
                // 256 does not fit in one byte (0 to 255), so DeviceId gets an error; 17 passes.
                page.DeviceId = 256;
                page.Validate();
                Assert.NotEmpty(ErrorOf(page, nameof(page.DeviceId)));
                // The host error message starts by naming the field.
                Assert.StartsWith("Host is not a valid ", ErrorOf(page, nameof(page.Host)));
                page.Host = "plc.local";
                page.DeviceId = 17;
            });

            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.ModbusClient>(created.Result.Id);
            Assert.True(stored.IsEnabled);
            Assert.Equal(17, stored.DeviceId);
            Edit(new ModbusClientView(), stored.Id, null,
                x => Assert.Equal("plc.local", x.GetViewModel<ModbusClientDetailViewModel>(PageViewType.Details).Host));
        }

        [Fact]
        public void AMailServerIsCreatedWithItsPasswordAndAValidPortAndReopensWithoutIt()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.MailServer));
            var created = Edit(new MailServerView(), 0, null, x =>
            {
                var page = x.GetViewModel<MailServerDetailViewModel>(PageViewType.Details);
                page.Title = "Office mail";
                page.Host = "smtp.local";
                // Port 0 is refused; 587 passes.
                page.Port = 0;
                page.Sender = "vms@office.local";
                page.SecurityMode = MailServerSecurityMode.StartTls;
                page.Username = "vms";
                page.Password = page.Password2 = "mailpw";
                page.Validate();
                Assert.NotEmpty(ErrorOf(page, nameof(page.Port)));
                page.Port = 587;
            });

            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.MailServer>(created.Result.Id);
            Assert.Equal(587, stored.Port);
            Assert.Equal(MailServerSecurityMode.StartTls, stored.SecurityMode);
            // The password entered twice is stored as typed.
            Assert.Equal("mailpw", stored.Password);
            Edit(new MailServerView(), stored.Id, null, x =>
            {
                var page = x.GetViewModel<MailServerDetailViewModel>(PageViewType.Details);
                Assert.Equal("vms@office.local", page.Sender);
                // The reopened page does not show the password as being set.
                Assert.False(page.IsSetPassword);
            });
            // Saved without setting the password, the stored one is kept.
            Assert.Equal("mailpw", Session.DataManager.LoadObjectEx<global::CentralServer.MailServer>(stored.Id).Password);
        }
        [Fact]
        public void TheMailServerSecurityPickedInItsLookupOfEntriesIsTheEntrysKey()
        {
            var view = new MailServerView();
            Edit(view, 0, null, x =>
            {
                // The security lookup is reached through the view's "_securityMode" control and
                // its inner ComboBox.
                var combo = ((GarvanexLookupEditBox)view.Controls.Find("_securityMode", true).Single()).LookUpEdit.Controls.OfType<ComboBox>().Single();
                // There is one entry for each MailServerSecurityMode name.
                Assert.Equal(Enum.GetNames(typeof(MailServerSecurityMode)).Length, combo.Items.Count);

                // The Ssl entry's index is its position in Enum.GetValues, which assumes the
                // entries follow the enum order.
                combo.SelectedIndex = Array.IndexOf(Enum.GetValues(typeof(MailServerSecurityMode)), MailServerSecurityMode.Ssl);
                // Selecting the entry sets the page's SecurityMode to that entry's key.
                Assert.Equal(MailServerSecurityMode.Ssl, x.GetViewModel<MailServerDetailViewModel>(PageViewType.Details).SecurityMode);
            });
        }

        [Fact]
        public void AGsmModemIsSavedWithItsSerialPortAndReopensWithIt()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.GsmModem));
            var modem = Add(new GsmModem { Title = "Modem", ServerId = SystemId.BuiltInCentralServerId });
            Edit(new GsmModemView(), modem.Id, null, x =>
            {
                var page = x.GetViewModel<GsmModemDetailViewModel>(PageViewType.Details);
                // A modem stored without a port shows the default settings.
                Assert.Equal(9600, page.ComPortConfigViewModel.BaudRate);
                page.SmsEncoding = GsmModem.SmsEncodings.Ucs2;
                page.ComPortConfigViewModel.DataBits = 9;
                page.ComPortConfigViewModel.PortName = "COM3";
                // Nine data bits fail the serial port validation; seven pass and are saved.
                Assert.False(page.ComPortConfigViewModel.Validate());
                Assert.NotEmpty(ErrorOf(page.ComPortConfigViewModel, nameof(page.ComPortConfigViewModel.DataBits)));
                page.ComPortConfigViewModel.DataBits = 7;
            });

            var stored = Session.DataManager.LoadObjectEx<GsmModem>(modem.Id);
            Assert.Equal(GsmModem.SmsEncodings.Ucs2, stored.SmsEncoding);
            // The port settings are read from the stored modem through GetComPortConfig.
            Assert.Equal("COM3", stored.GetComPortConfig().PortName);
            Assert.Equal(7, stored.GetComPortConfig().DataBits);
            Edit(new GsmModemView(), modem.Id, null,
                x => Assert.Equal("COM3", x.GetViewModel<GsmModemDetailViewModel>(PageViewType.Details).ComPortConfigViewModel.PortName));
        }
        [Fact]
        public void AnExternalDatabaseKeepsItsRetentionAndSaysWhyTheServersDatabaseCallsAreNotAvailable()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.ExternalDatabase));
            var created = Edit(new ExternalDatabaseView(), 0, null, x =>
            {
                var page = x.GetViewModel<ExternalDatabaseDetailViewModel>(PageViewType.Details);
                page.Title = "Analytics history";
                // A negative retention in days is refused; 30 days and one million records are
                // stored.
                page.MaxDaysToKeep = -1;
                page.Validate();
                Assert.NotEmpty(ErrorOf(page, nameof(page.MaxDaysToKeep)));
                page.MaxDaysToKeep = 30;
                page.MaxRecordsToKeep = 1000000;
            });

            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.ExternalDatabase>(created.Result.Id);
            Assert.Equal(30, stored.MaxDaysToKeep);
            Assert.Equal(1000000, stored.MaxRecordsToKeep);
            Edit(new ExternalDatabaseView(), stored.Id, null, x =>
            {
                var page = x.GetViewModel<ExternalDatabaseDetailViewModel>(PageViewType.Details);
                Assert.Equal("Analytics history", page.Title);
                // The stand-in has no database to check: the call fails and the page says why,
                // answering the error box the call shows.
                using (var timer = new Timer { Interval = 200 })
                {
                    // A WinForms timer ticks every 200 ms on the UI thread, even while a modal box
                    // runs its own message loop. Each tick closes the modal forms that are open.
                    // ToList copies them first, because closing a form changes
                    // Application.OpenForms.
                    timer.Tick += (s, e) =>
                    {
                        foreach (var dialog in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList())
                        {
                            dialog.Close();
                        }
                    };
                    timer.Start();
                    // The command runs while the timer is active, so the error box it shows is
                    // answered and the call returns.
                    page.TestDatabaseCommand.Execute(null);
                }

                // After the failed check, the page marks the service unavailable and sets a
                // warning text.
                Assert.False(page.IsServiceAvailable);
                Assert.False(string.IsNullOrEmpty(page.Warning));
            });
        }
    }
}
