using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Server;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The server editor's failover and bookmark policy pages in the editor frame, over the
    /// stand-in server.
    /// </summary>
    public class ServerPolicyPagesTests : StandInSessionTest
    {
        public ServerPolicyPagesTests()
        {
            Globals.Formatters = Globals.Formatters ?? new FormatterCollection();
            if (Garvanex.Controls.UiGlobals.ImageStore16 == null)
            {
                Program.LoadImageStores();
            }
        }

        /// <summary>
        /// Opens the server in the server's own editor, showing only the given page; the details
        /// page is joined without a view, since the failover page reads the server's role from it.
        /// </summary>
        private static BaseObjectView OpenServer(int id, PageViewType page, System.Func<IView> createView)
        {
            var viewModel = new ServerViewModel();
            var view = new BaseObjectView { ViewModel = viewModel };
            view.ViewInfos.Add(page, new ViewInfo { Text = page.ToString(), Activator = createView });
            view.CreatePages();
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
        public void TheFailoverPageShowsTheClusterAndSavesTheTimeoutInMilliseconds()
        {
            // Failover applies to a recording server only, so one is stored beside the built-in
            // central server, in a cluster.
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new FailoverCluster { Id = -1, Title = "Cluster A" }));
            var clusterId = Session.DataManager.Update(request).GetId(-1);
            request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new global::CentralServer.Server
            {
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
                Assert.Equal("30", timeout.Edit.Text);
                timeout.Edit.EditValue = "45";
            });

            Assert.True(viewModel.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.Server>(serverId);
            Assert.Equal(45000, stored.FailoverTimeout);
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
                Assert.Equal("0", days.Edit.Text);
                days.Edit.EditValue = "30";
                records.Edit.EditValue = "500";
            });

            Assert.True(viewModel.Result.IsApplied);
            var policy = Session.DataManager.LoadObjectEx<Policies>(SystemId.PoliciesId).GetBookmarkPolicy();
            Assert.Equal(30, policy.MaxDaysToHold);
            Assert.Equal(500, policy.MaxRecordsToHold);
        }
    }
}
