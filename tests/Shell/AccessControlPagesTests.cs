/*
 * Drives the access-control configuration editor, and the action and event pages that point at a
 * configuration, through their view models inside real WinForms windows. Each test either opens
 * the editor on a new configuration, or first stores configurations, actions, events and resources
 * through Add. It then edits in the window and saves with Save or Close(true). Afterwards it reads
 * the objects back from Session.DataManager, or reopens them in the editor, to check what was
 * stored. Security definitions travel encoded through ParameterHelper, and action and event data
 * through their Encode and Decode helpers.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using CentralServer.Data;
using CentralServer.Serialization;
using Garvanex.Shell;
using Garvanex.Shell.ViewModels.DetailViewModels.AccessControlConfig.Nedap;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Action;
using Garvanex.Shell.Views.DetailViews.Event;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.InnerRangeIntegriti;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Legacy;
using Garvanex.Controls.UserControls;
using Quanelin.DomainResources.AccessControls;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The access-control configuration editor, with its type pages and definitions page, over
    /// the stand-in server.
    /// </summary>
    public class AccessControlPagesTests : StandInSessionTest
    {

        /// <summary>
        /// The editor as the tables open it (0: a new configuration), shown in a window so its
        /// pages bind; the test works in it and the window closes after.
        /// </summary>
        private static void InEditor(int id, System.Action<AccessControlConfigView, AccessControlConfigViewModel> work)
        {
            // The view model is taken from the view itself, so the test edits the same instance
            // the view binds to. Open(0) starts a new configuration, and any other id loads that
            // stored one.
            var view = new AccessControlConfigView();
            view.CreatePages();
            var viewModel = (AccessControlConfigViewModel)view.ViewModel;
            viewModel.Open(id);
            // The work runs inside Shown, so it sees the bound view and ends before the window is
            // disposed.
            Shown(view, () => work(view, viewModel));
        }

        /// <summary>
        /// Shows the view in a window, so it binds its view model, while the test works in it.
        /// </summary>
        private static void Shown(Control view, System.Action work)
        {
            using (var form = new Form())
            {
                view.Dock = DockStyle.Fill;
                form.Controls.Add(view);
                // Show creates the window handles, and DoEvents runs the queued messages once, so
                // whatever the view does on loading has happened before the work starts.
                form.Show();
                Application.DoEvents();
                // Leaving the using block disposes the form and, with it, the view added to its
                // controls, whether the work returns or throws.
                work();
            }
        }

        [Fact]
        public void ANewNedapConfigurationIsSavedAndReopensWithItsSettings()
        {
            // The id is set inside the editor and read after it closes. If Save fails, its
            // assertion throws first, so the id is never used while still 0.
            int id = 0;
            InEditor(0, (view, viewModel) =>
            {
                // A new configuration starts as the first legacy type.
                Assert.Equal(AccessControlTypes.VelocityAccessControl, viewModel.AccessControlType);
                Assert.IsType<LegacyConfigViewModel>(viewModel.ConfigModel);
                viewModel.Title = "Doors";
                // Changing the type replaces ConfigModel with a Nedap view model, whose port
                // starts at 8035.
                viewModel.AccessControlType = AccessControlTypes.Nedap;
                var nedap = (NedapConfigViewModel)viewModel.ConfigModel;
                Assert.Equal(8035, nedap.Port);
                nedap.Host = "acs.example";
                nedap.Username = "operator";
                nedap.SoapPort = 9443;
                nedap.PasswordBlock.IsPasswordSet.Value = true;
                nedap.PasswordBlock.Password1.Value = "secret";
                // Save returns true when the configuration is stored, and Result then carries its
                // new Id.
                Assert.True(viewModel.Save());
                id = viewModel.Result.Id;
            });

            // Reading through the data manager, not the editor, shows the password itself was
            // stored, although the reopened editor leaves its box empty.
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.AccessControlConfig>(id);
            Assert.Equal("secret", stored.Password);
            InEditor(id, (view, viewModel) =>
            {
                Assert.Equal("Doors", viewModel.Title);
                Assert.Equal(AccessControlTypes.Nedap, viewModel.AccessControlType);
                var nedap = (NedapConfigViewModel)viewModel.ConfigModel;
                Assert.Equal("acs.example", nedap.Host);
                Assert.Equal(8035, nedap.Port);
                Assert.Equal(9443, nedap.SoapPort);
                Assert.Equal("operator", nedap.Username);
                Assert.Equal(true, nedap.PasswordBlock.IsPasswordSet.Value);
                // The stored password is never read back: the box stays empty.
                Assert.Equal("", System.Convert.ToString(nedap.PasswordBlock.Password1.Value));
            });
        }

        [Fact]
        public void TheApiKeyTypedForAnIntegritiLinkIsSavedAndReadBack()
        {
            int id = 0;
            InEditor(0, (view, viewModel) =>
            {
                viewModel.Title = "Depot";
                viewModel.AccessControlType = AccessControlTypes.InnerRangeIntegriti;
                ((InnerRangeIntegritiConfigViewModel)viewModel.ConfigModel).Host = "depot.example";
                // Find searches all nested controls for "_apiKey", and Single fails unless exactly
                // one control matches. The value is typed into the focused edit, so it reaches the
                // view model through the control and not through a property set by the test.
                var apiKey = (GarvanexTextBox)view.Controls.Find("_apiKey", true).Single();
                apiKey.Edit.Focus();
                apiKey.Edit.EditValue = "K3Y-depot";
                Assert.True(viewModel.Save());
                id = viewModel.Result.Id;
            });

            // The reopened Integriti view model must carry the key that was typed before saving.
            InEditor(id, (view, viewModel) => Assert.Equal("K3Y-depot", ((InnerRangeIntegritiConfigViewModel)viewModel.ConfigModel).ApiKey));
        }

        [Fact]
        public void AnInvalidHostKeepsTheConfigurationFromBeingSaved()
        {
            InEditor(0, (view, viewModel) =>
            {
                viewModel.Title = "Panel";
                var legacy = (LegacyConfigViewModel)viewModel.ConfigModel;
                // The new configuration stays the first legacy type. Its host is refused, so Save
                // returns false.
                legacy.Host = "not a host";
                legacy.Port = 80;
                Assert.False(viewModel.Save());
                var info = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
                // GetPropertyError fills the ErrorInfo with the Host property's message, and a
                // non-empty text shows the host is what failed.
                legacy.GetPropertyError(nameof(legacy.Host), info);
                Assert.False(string.IsNullOrEmpty(info.ErrorText));
                // The request asks for every stored access-control configuration, so any
                // configuration written by the failed save would fail this check.
                Assert.Empty(Session.DataManager.GetObjects(new ObjectRequestEx { ObjectTypes = { CSObjectTypes.AccessControlConfig } })
                    .GetCsObjects<global::CentralServer.AccessControlConfig>());
            });
        }

        [Fact]
        public void AStatusShownInTheMonitorIsSavedIntoTheDefinitions()
        {
            // One door status with the title "Open" is encoded into the configuration's
            // Definitions before it is stored, so the definitions page has exactly one item.
            var definitions = new SecurityDefinitions();
            definitions.Statuses.Add(new SecurityStatus { Type = ResourceType.AccessControlDoor, Token = "open", Title = "Open" });
            var config = Add(new global::CentralServer.AccessControlConfig
            {
                Title = "Doors", AccessControlType = AccessControlTypes.Make, Definitions = ParameterHelper.EncodeSecurityDefinitions(definitions)
            });

            InEditor(config.Id, (view, viewModel) =>
            {
                var page = viewModel.DefinitionsPageViewModel;
                Assert.True(page.IsActualConfigurationSaved);
                var item = (Item.StatusItem)page.ItemsTable.Items.Single();
                // Making the status the table's current item gives the page a
                // StatusEditorViewModel for it, whose name comes from the status title.
                page.ItemsTable.Current = item;
                var editor = (StatusEditorViewModel)page.EditorViewModel;
                Assert.Equal("Open", editor.DisplayName);
                editor.IsVisibleInMonitor = true;
                Assert.True(viewModel.Save());
            });

            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.AccessControlConfig>(config.Id);
            var status = ParameterHelper.DecodeAsSecurityDefinitions(stored.Definitions).Statuses.Single();
            // Saving re-encodes the definitions with the status's flags, so the decoded status
            // carries the monitor flag set in the editor.
            Assert.True(status.Flags.HasFlag(SecurityStatusFlags.IsVisibleInMonitorally));
        }

        [Fact]
        public void AnAccessControlActionReopensWithItsActionAndSavesIt()
        {
            var definitions = new SecurityDefinitions();
            // Two actions with different resource types: the system-type "lockdown" and the
            // door-type "open". The action targets the configuration and stores the "lockdown"
            // token through AccessControlSystemActionData before it is added.
            definitions.Actions.Add(new SecurityAction { Type = ResourceType.AccessControlSystem, Token = "lockdown", Title = "Lock all doors" });
            definitions.Actions.Add(new SecurityAction { Type = ResourceType.AccessControlDoor, Token = "open", Title = "Open" });
            var config = Add(new global::CentralServer.AccessControlConfig { Title = "Doors", Definitions = ParameterHelper.EncodeSecurityDefinitions(definitions) });
            var action = new global::CentralServer.Action { Title = "Lock down", ActionType = ActionTypes.AccessControlAction, TargetId = config.Id };
            new AccessControlSystemActionData { ActionToken = "lockdown" }.Encode(action);
            action = Add(action);

            var editor = new ActionViewModel();
            var page = new ManageAccessControlSecurityItemActionDetailViewModel.AccessControlActionDetailViewModel();
            // The page is registered for the access-control action page type before Open loads the
            // stored action into the editor.
            editor.SetPageViewModel(PageViewType.AccessControlAction, page);
            editor.Open(action.Id);
            Shown(new AccessControlActionDetailView { ViewModel = page }, () =>
            {
                // The page reads the actions the system's definitions offer its target type.
                for (var i = 0; i < 100 && (page.ActionDictionary == null || page.ActionDictionary.Count == 0); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }

                // The loop above waits up to 100 × 20 ms, pumping messages, until the dictionary
                // fills. If it never does, these assertions fail.
                Assert.Equal("lockdown", page.ActionId);
                // Of the two actions, only "lockdown" has the system type, so it is the only key.
                Assert.Equal(new[] { "lockdown" }, page.ActionDictionary.Keys.ToArray());
                Assert.True(page.Validate());
                page.Title = "Lock every door";
                // Closing with true stores the edited title, as the reload below checks. The
                // action token stays "lockdown".
                editor.Close(true);
            });

            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.Action>(action.Id);
            Assert.Equal("Lock every door", stored.Title);
            Assert.Equal("lockdown", stored.DecodeAsAccessControlSystemActionData().ActionToken);
        }

        [Fact]
        public void AZoneEventReopensWithItsCodeAndSavesIt()
        {
            var definitions = new SecurityDefinitions();
            // The zone status "alarm" and the output status "on" are both in the definitions. The
            // event's source is the zone, and its code is "alarm".
            definitions.Statuses.Add(new SecurityStatus { Type = ResourceType.Zone, Token = "alarm", Title = "Zone in alarm" });
            definitions.Statuses.Add(new SecurityStatus { Type = ResourceType.Output, Token = "on", Title = "Output on" });
            Add(new global::CentralServer.AccessControlConfig { Title = "Panel", Definitions = ParameterHelper.EncodeSecurityDefinitions(definitions) });
            var zone = Add(new Resource { Title = "Hall" });
            var ev = new global::CentralServer.Event { Title = "Hall alarm", EventType = EventTypes.AccessControlSecurityZoneEvent, SourceId = zone.Id };
            new AccessControlEventData { Code = "alarm" }.Encode(ev);
            ev = Add(ev);

            var editor = new EventViewModel();
            var page = new AccessControlSecurityItemEventDetailViewModel.AccessControlSecurityZoneEventDetailViewModel();
            editor.SetPageViewModel(PageViewType.AccessControlSecurityZoneEvent, page);
            editor.Open(ev.Id);
            Shown(new AccessControlSecurityItemEventDetailView { ViewModel = page }, () =>
            {
                Assert.True(page.IsLoaded);
                Assert.Equal("alarm", page.AccessControlEvent.CodeString);
                // The description is the title of the status matching the event's code, "Zone in
                // alarm", and not the output status.
                Assert.Equal("Zone in alarm", page.AccessControlEvent.Description);
                Assert.Equal(zone.Id, page.SourceId);
                page.Title = "Hall in alarm";
                editor.Close(true);
            });

            // After Close(true), the stored event carries the new title and still decodes with
            // code "alarm".
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.Event>(ev.Id);
            Assert.Equal("Hall in alarm", stored.Title);
            Assert.Equal("alarm", stored.DecodeAsAccessControlEventData().Code);
        }
    }
}
