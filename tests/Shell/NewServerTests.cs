/*
 * Creates a new server in the full ServerView, which carries every page, and saves it by OK. Each
 * test builds the view with its pages and opens its view model on id 0 for a new server. It then
 * makes its edits inside the Accept callback and afterwards looks the server up by title among all
 * stored servers. When OK fails, a second callback inspects the view after the click, and no
 * server with that title is found.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Server;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// A new server made in its editor (the server view with all its pages), saved by OK.
    /// </summary>
    public class NewServerTests : StandInSessionTest
    {
        /// <summary>
        /// Pages are created before Open, which is the same order every editor in these tests uses.
        /// Id 0 opens a new, unsaved server.
        /// </summary>
        private static ServerView OpenNewServer()
        {
            var view = new ServerView();
            view.CreatePages();
            ((ServerViewModel)view.ViewModel).Open(0);
            return view;
        }

        /// <summary>
        /// SingleOrDefault returns null when no stored server has the title, which is how a refused
        /// save is detected. It throws if two servers share a title, so each test uses its own
        /// title.
        /// </summary>
        private global::CentralServer.Server Stored(string title)
        {
            return Session.DataManager.GetObjects(new ObjectRequestEx { ObjectTypes = { CSObjectTypes.Server } })
                .GetCsObjects<global::CentralServer.Server>().SingleOrDefault(x => x.Title == title);
        }

        [Fact]
        public void ANewServerGivenOnlyATitleIsSavedByOk()
        {
            var view = OpenNewServer();
            Accept(view, form => ((ServerViewModel)view.ViewModel).ServerDetailViewModel.Title = "Recorder 1");

            // Only the title was set, so 60000 is the FailoverSafeLoadTimeout a new server is
            // saved with by default.
            Assert.Equal(60000, Stored("Recorder 1").FailoverSafeLoadTimeout);
        }

        [Fact]
        public void OkShowsTheHiddenPageThatFailsWithItsMessage()
        {
            var view = OpenNewServer();
            var viewModel = (ServerViewModel)view.ViewModel;
            // The Custom NTP mode is set with no NTP server given, which leaves the NTP page
            // invalid while it is not shown. The second callback runs after OK and checks that the
            // page list has moved its selection to that NTP page.
            Accept(view, form =>
            {
                viewModel.ServerDetailViewModel.Title = "Recorder 2";
                viewModel.GetViewModel<NtpServerViewModel>(PageViewType.NtpServer).NtpMode = global::CentralServer.Server.NtpMode.Custom;
            }, form => Assert.Equal(Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_NtpServer, ((ViewInfo)Find<ListBox>(view, "_pageList").SelectedItem).Text));

            Assert.Null(Stored("Recorder 2"));
            // ErrorOf reads the page's validation message for the NtpServer property. A non-empty
            // message is the reason the save was refused.
            Assert.NotEmpty(ErrorOf(viewModel.GetViewModel<NtpServerViewModel>(PageViewType.NtpServer), nameof(NtpServerViewModel.NtpServer)));
        }

        [Fact]
        public void ARecordersTimeTakenFromItsParentIsOfferedInWordsAndSavedWithoutAnInterval()
        {
            var view = OpenNewServer();
            var viewModel = (ServerViewModel)view.ViewModel;
            Accept(view, form =>
            {
                viewModel.ServerDetailViewModel.Title = "Recorder 3";
                var pages = Find<ListBox>(view, "_pageList");
                // The NTP page is selected through the page list as a user would.
                // Application.DoEvents then lets its controls be created before _ntpServerMode is
                // searched for.
                pages.SelectedItem = pages.Items.Cast<ViewInfo>().Single(x => x.Text == Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_NtpServer);
                Application.DoEvents();
                var mode = Find<GarvanexLookupEditBox2>(view, "_ntpServerMode").LookUpEdit;
                // The lookup's DataSource holds ILookupEntry items whose Key is the NtpMode. The
                // FromParent entry is picked by key so that its displayed text can be checked.
                var fromParent = ((System.Collections.Generic.IEnumerable<ILookupEntry>)mode.Properties.DataSource).Single(x => (global::CentralServer.Server.NtpMode)x.Key == global::CentralServer.Server.NtpMode.FromParent);
                Assert.Equal("Use settings from central server", fromParent.Text);
                mode.EditValue = global::CentralServer.Server.NtpMode.FromParent;
            });

            Assert.Equal(global::CentralServer.Server.NtpMode.FromParent, Stored("Recorder 3").NtpServerMode);
        }
    }
}
