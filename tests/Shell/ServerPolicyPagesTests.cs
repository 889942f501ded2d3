/*
 * Exercises pages of the full ServerViewModel editor, which are shown through the same dialog
 * frame. OpenServer builds that editor with only the page under test given a view. When
 * behindCheck is set, it clears the page's licence gating before the pages are created. Accept
 * shows the frame in a form, runs the test's edits against the live controls, and clicks accept.
 * Each test then reloads the server or the Policies object from Session.DataManager to check what
 * was stored, and some tests reopen the editor to see the value read back. Find, Add and Answering
 * come from the StandInSessionTest base class.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Server;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The server editor's pages in the editor frame, over the stand-in server: which it lists,
    /// failover, bookmark policy, identity providers, external databases, push notifications and
    /// external audit.
    /// </summary>
    public class ServerPolicyPagesTests : StandInSessionTest
    {

        /// <summary>
        /// Opens the server in the server's own editor, showing only the given page; the details
        /// page is joined without a view, since the failover page reads the server's role from it.
        /// Behind the check, a page the stand-in's licence keeps shut opens as if it were granted.
        /// </summary>
        private static BaseObjectView OpenServer(int id, PageViewType page, System.Func<IView> createView, bool behindCheck = false)
        {
            var viewModel = new ServerViewModel();
            if (behindCheck)
            {
                // The info is taken from ServerViewModel's own page list, so the page must already
                // be registered by that class.
                var info = viewModel.PageViewModelInfos[page];
                info.IsFeatureDisabled = false;
                // The chained assignment sets both IsVisibleDelegate and IsLoadableDelegate to
                // null.
                info.IsLoadableDelegate = info.IsVisibleDelegate = null;
            }

            var view = new BaseObjectView { ViewModel = viewModel };
            // Unlike the central-server tests, the Activator here returns an IView directly, so
            // callers wrap their views in a ViewWrapper themselves.
            view.ViewInfos.Add(page, new ViewInfo { Text = page.ToString(), Activator = createView });
            view.CreatePages();
            // The Details view model is attached after the pages are created and before Open, and
            // it gets no view.
            viewModel.SetPageViewModel(PageViewType.Details, new ServerDetailViewModel());
            viewModel.Open(id);
            return view;
        }

        /// <summary>
        /// Shows the editor, lets the test edit it, and accepts it.
        /// </summary>
        private static void Accept(BaseObjectView view, System.Action<Form> edit)
        {
            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            // Because the form sits in a using block, it is disposed even when an assertion inside
            // edit throws, and then the accept click is never reached.
            using (var form = new Form())
            {
                form.Controls.Add(wrapper);
                form.Show();
                Application.DoEvents();
                // The pages push each edit at once (OnPropertyChanged), so nothing is validated
                // away from the editors before accepting.
                edit(form);
                ((Button)wrapper.AcceptButton).PerformClick();
            }
        }

        [Fact]
        public void APageWhoseFeatureTheLicenceLacksOpensOnItsBannerAndIsNotLoaded()
        {
            // ServerView provides its own ServerViewModel together with the page list and page
            // host that the test looks up by name.
            var view = new ServerView();
            var viewModel = (ServerViewModel)view.ViewModel;
            viewModel.Open(SystemId.BuiltInCentralServerId);
            Accept(view, form =>
            {
                var list = Find<ListBox>(view, "_pageList");
                // The entry is matched by its resource text, and Single throws unless exactly one
                // listed page carries it.
                list.SelectedItem = list.Items.Cast<ViewInfo>().Single(x => x.Text == Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalDatabases);
                // The page host's first control is a banner view whose IsLimited flag marks the
                // page as limited.
                Assert.True(((TableViewBannerView)((ViewWrapper)Find<Panel>(view, "_pageHost").Controls[0]).View).BannerViewModel.IsLimited);
            });

            // After accepting, the AuthenticationPolicy page still has no view model, so it was
            // never loaded.
            Assert.Null(viewModel.PageViewModelInfos[PageViewType.AuthenticationPolicy].ViewModel);
        }

        [Fact]
        public void TheAuthProvidersPageCountsTheProvidersAndItsButtonListsThem()
        {
            // One provider is stored beforehand, so the count starts at 1.
            Add(new OAuth2AuthProvider { Title = "Okta" });
            var view = OpenServer(SystemId.BuiltInCentralServerId, PageViewType.OAuth2, () => new ViewWrapper { View = new AuthProvidersView { ViewModel = new AuthProvidersViewModel() } });
            string[] listed = null;
            Accept(view, form =>
            {
                Assert.Equal("Identity providers: 1", Find<Control>(view, "_providersCount").Text);
                // The picker's last entry creates one, in the provider's editor.
                listed = Answering(Resources.Utils_SelectAuthProvider_New, () => Find<Button>(view, "_configureProviders").PerformClick(), "Corporate sign-in");
                // The count goes from 1 to 2 once the provider named "Corporate sign-in" has been
                // created.
                Assert.Equal("Identity providers: 2", Find<Control>(view, "_providersCount").Text);
            });

            // The picker offered the existing provider first and the create entry last.
            Assert.Equal(new[] { "Okta", Resources.Utils_SelectAuthProvider_New }, listed);
            Assert.Equal(2, ((AuthProvidersViewModel)((ServerViewModel)view.ViewModel).PageViewModelInfos[PageViewType.OAuth2].ViewModel).Providers);
            // The new provider is found among the stored objects of type OAuth2AuthProvider, not
            // only in the page's count.
            Assert.Contains(Session.DataManager.GetObjects(new ObjectRequestEx { ObjectTypes = { CSObjectTypes.OAuth2AuthProvider } }).GetCsObjects<OAuth2AuthProvider>(), x => x.Title == "Corporate sign-in");
        }

        [Fact]
        public void TheExternalDatabasesPageShowsAndSavesThePickedHistoryDatabase()
        {
            // Add returns the stored database, whose Id is compared with the server's saved
            // history database.
            var database = Add(new ExternalDatabase { Title = "History" });
            var view = OpenServer(SystemId.BuiltInCentralServerId, PageViewType.ExternalDatabases,
                () => new ViewWrapper { View = new ExternalDatabasesView { ViewModel = new ExternalDatabasesViewModel() } }, true);
            Accept(view, form =>
            {
                var box = Find<GarvanexIconEditBox>(view, "_vaHistoryDatabaseId").GarvanexIconTextEditButton;
                // The picker is answered with "History", and the box then shows that title.
                Answering("History", () => box.SimpleButton.PerformClick());
                Assert.Equal("History", box.IconTextEdit.Text);
            });

            // The database is stored on the server as its Id, VAHistoryDatabaseId, while the box
            // shows its title.
            Assert.Equal(database.Id, Session.DataManager.LoadObjectEx<global::CentralServer.Server>(SystemId.BuiltInCentralServerId).VAHistoryDatabaseId);
        }

        [Fact]
        public void ThePushNotificationsOptionIsKeptInThePolicies()
        {
            // The page factory is shared, so the reopened editor gets a new view and view model
            // rather than the first one.
            System.Func<IView> page = () => new ViewWrapper { View = new PushNotificationsView { ViewModel = new PushNotificationsViewModel() } };
            Accept(OpenServer(SystemId.BuiltInCentralServerId, PageViewType.PushNotifications, page, true),
                form => Find<GarvanexCheckBox>(form, "_enableDirectPushNotification").CheckEdit.Checked = true);

            // Ticking the box stores CloudPushNotificationFlags.Direct in the Policies object, not
            // in the server.
            Assert.Equal(CloudPushNotificationFlags.Direct, Session.DataManager.LoadObjectEx<Policies>(SystemId.PoliciesId).CloudPushNotifications);
            // Reopening shows the box checked, so the value round-trips through Policies.
            Accept(OpenServer(SystemId.BuiltInCentralServerId, PageViewType.PushNotifications, page, true),
                form => Assert.True(Find<GarvanexCheckBox>(form, "_enableDirectPushNotification").CheckEdit.Checked));
        }

        [Fact]
        public void TheExternalAuditPageWarnsWithTheServersAnswerWhenItsDatabaseCannotBeSetUp()
        {
            var view = OpenServer(SystemId.BuiltInCentralServerId, PageViewType.ExternalAudit,
                () => new ViewWrapper { View = new ExternalAuditView { ViewModel = new ExternalAuditViewModel() } }, true);
            Accept(view, form =>
            {
                // Answering with null, clicking set-up leaves the warning shown with the message
                // of a CSException for Error.NotAvailable.
                Answering(null, () => Find<Button>(view, "_setupConnection").PerformClick());
                Assert.True(Find<Control>(view, "_warnining").Visible);
                Assert.Equal(new CSException(Error.NotAvailable).Message, Find<Control>(view, "_warnining").Text);
            });
        }

        [Fact]
        public void TheFailoverPageShowsTheClusterAndSavesTheTimeoutInMilliseconds()
        {
            // Failover applies to a recording server only, so one is stored beside the built-in
            // central server, in a cluster.
            var request = new UpdateRequest();
            // Id -1 marks a new object, and GetId(-1) returns the id it was stored under.
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new FailoverCluster { Id = -1, Title = "Cluster A" }));
            var clusterId = Session.DataManager.Update(request).GetId(-1);
            request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new global::CentralServer.Server
            {
                // Roles is set to ServerRoles.Local and the cluster id is set, so the server lies
                // within the page's scope. The timeouts are given in milliseconds.
                Id = -1, Title = "Recorder", Roles = ServerRoles.Local, FailoverClusterId = clusterId,
                FailoverTimeout = 30000, FailoverSafeLoadTimeout = 120000, FailoverRecoveryTimeout = 60000, FailoverAutoRecovery = true
            }));
            var serverId = Session.DataManager.Update(request).GetId(-1);

            var view = OpenServer(serverId, PageViewType.Failover, () => new ViewWrapper { View = new FailoverView { ViewModel = new FailoverViewModel() } });
            var viewModel = (ServerViewModel)view.ViewModel;
            Accept(view, form =>
            {
                var cluster = (GarvanexIconEditBox)view.Controls.Find("_failoverCluster", true).Single();
                var timeout = (GarvanexTextBox)view.Controls.Find("_failoverTimeout", true).Single();
                Assert.Equal("Cluster A", cluster.GarvanexIconTextEditButton.IconTextEdit.Text);
                // The stored 30000 milliseconds are shown as "30", so the box works in seconds.
                Assert.Equal("30", timeout.Edit.Text);
                timeout.Edit.EditValue = "45";
            });

            Assert.True(viewModel.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.Server>(serverId);
            // Typing "45" is saved as 45 × 1000 = 45000 milliseconds.
            Assert.Equal(45000, stored.FailoverTimeout);
            // The other failover fields keep the values they were stored with, so saving the
            // timeout leaves them unchanged.
            Assert.Equal(120000, stored.FailoverSafeLoadTimeout);
            Assert.Equal(60000, stored.FailoverRecoveryTimeout);
            Assert.True(stored.FailoverAutoRecovery);
            Assert.Equal(clusterId, stored.FailoverClusterId);
        }

        [Fact]
        public void TheBookmarkPolicyPageSavesTheDaysAndRecordsIntoThePolicies()
        {
            var view = OpenServer(SystemId.BuiltInCentralServerId, PageViewType.BookmarkPolicy,
                () => new ViewWrapper { View = new BookmarkPolicyView { ViewModel = new BookmarkPolicyViewModel() } });
            var viewModel = (ServerViewModel)view.ViewModel;
            Accept(view, form =>
            {
                var days = (GarvanexTextBox)view.Controls.Find("_days", true).Single();
                var records = (GarvanexTextBox)view.Controls.Find("_records", true).Single();
                // A policy with no days set shows "0".
                Assert.Equal("0", days.Edit.Text);
                days.Edit.EditValue = "30";
                records.Edit.EditValue = "500";
            });

            Assert.True(viewModel.Result.IsApplied);
            // The days and records are read back through Policies.GetBookmarkPolicy, not from the
            // server object.
            var policy = Session.DataManager.LoadObjectEx<Policies>(SystemId.PoliciesId).GetBookmarkPolicy();
            Assert.Equal(30, policy.MaxDaysToHold);
            Assert.Equal(500, policy.MaxRecordsToHold);
        }

        [Fact]
        public void TheAccessControlConfigurationPageSavesAnAppliedSeverityColourIntoThePolicies()
        {
            System.Func<IView> page = () => new ViewWrapper { View = new Garvanex.Controls.UiEditor.AccessControlConfigurationView { ViewModel = new Garvanex.Controls.UiEditor.AccessControlConfigurationViewModel() } };
            var view = OpenServer(SystemId.BuiltInCentralServerId, PageViewType.AccessControlConfiguration, page);
            Accept(view, form =>
            {
                ((Garvanex.Controls.Controls.GarvanexSolidColorEdit)view.Controls.Find("_color", true).Single()).EditValue = System.Drawing.Color.Red;
                ((Garvanex.Controls.Controls.GarvanexSimpleButton)view.Controls.Find("_apply", true).Single()).PerformClick();
            });

            Assert.True(((ServerViewModel)view.ViewModel).Result.IsApplied);
            var colours = Session.DataManager.LoadObjectEx<Policies>(SystemId.PoliciesId).GetBookmarkPolicy().SeverityColors;
            // The comparison uses ToArgb because Color equality also compares the colour's name,
            // so a Color built from the same ARGB value would not equal Color.Red.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), colours[Severity.Low].ToArgb());

            // Reopening with the same page factory checks that the saved colour is read back into
            // the colour editor.
            var reopened = OpenServer(SystemId.BuiltInCentralServerId, PageViewType.AccessControlConfiguration, page);
            Accept(reopened, form => Assert.Equal(System.Drawing.Color.Red.ToArgb(),
                ((System.Drawing.Color)((Garvanex.Controls.Controls.GarvanexSolidColorEdit)reopened.Controls.Find("_color", true).Single()).EditValue).ToArgb()));
        }
    }
}
