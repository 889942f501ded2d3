/*
 * Drives two of the central server's pages through a live WinForms form. Each test builds an
 * editor that holds a single page and opens the built-in central server in it. It then edits
 * controls found by name and clicks the dialog's accept button. Finally it reloads the server from
 * Session.DataManager to check what was stored. OpenServer registers the page's view model and a
 * view activator under the same PageViewType key, then creates the pages, and only then opens the
 * object.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Server;
using Garvanex.Shell.Views.DetailViews.Server.OAuth;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The server's pages in the editor frame, over the stand-in's built-in central server.
    /// </summary>
    public class ServerPagesTests : StandInSessionTest
    {
        /// <summary>
        /// A server editor with only the page under test (the server's own editor is not in the
        /// build yet).
        /// </summary>
        private sealed class ServerEditor : ResourceViewModel<global::CentralServer.Server>
        {
            public ServerEditor(PageViewType page)
            {
                // Registering in the constructor means PageViewModelInfos[page] exists before
                // BaseObjectView.CreatePages looks for it, and the test can reach the page's view
                // model through that key.
                PageViewModelInfos.Register(new PageViewModelInfo(page));
            }
        }

        /// <summary>
        /// Opens the built-in central server in an editor frame that has only the given page.
        /// </summary>
        private static BaseObjectView OpenServer(PageViewType page, Func<Control> createView)
        {
            var viewModel = new ServerEditor(page);
            var view = new BaseObjectView { ViewModel = viewModel };
            // The ViewInfo must be keyed by the same PageViewType that ServerEditor registered.
            // Each call of the Activator wraps a freshly created control in its own ViewWrapper.
            view.ViewInfos.Add(page, new ViewInfo
            {
                Text = page.ToString(),
                Activator = () => new ViewWrapper { View = createView() }
            });
            // Pages are created before Open, the same order ServerPolicyPagesTests.OpenServer
            // keeps.
            view.CreatePages();
            viewModel.Open(SystemId.BuiltInCentralServerId);
            return view;
        }

        [Fact]
        public void TheNtpPageShowsTheServersModeAndSavesACustomServerAndInterval()
        {
            var view = OpenServer(PageViewType.NtpServer, () => new NtpServerView { ViewModel = new NtpServerViewModel() });
            var viewModel = (ServerEditor)view.ViewModel;
            // The DialogStandardButtons mode gives the wrapper the AcceptButton that the test
            // clicks to apply the edit.
            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new Form())
            {
                form.Controls.Add(wrapper);
                form.Show();
                // DoEvents lets the messages queued by Show run, so the controls exist and are
                // bound before they are looked up.
                Application.DoEvents();

                // Find searches all nested children, and Single throws unless exactly one control
                // has the name.
                var mode = (GarvanexLookupEditBox)view.Controls.Find("_ntpServerMode", true).Single();
                var server = (GarvanexTextBox)view.Controls.Find("_ntpServer", true).Single();
                // A central server takes its time from no parent: only off and custom are offered.
                Assert.Equal(new[] { global::CentralServer.Server.NtpMode.Disabled, global::CentralServer.Server.NtpMode.Custom },
                    ((System.Collections.Generic.IEnumerable<Garvanex.Infrastructure.Utililities.ILookupEntry>)mode.LookUpEdit.Properties.DataSource).Select(x => (global::CentralServer.Server.NtpMode)x.Key).ToArray());
                // The server text box is hidden while the loaded mode is not Custom.
                Assert.False(server.Visible);

                mode.LookUpEdit.EditValue = global::CentralServer.Server.NtpMode.Custom;
                // The mode change only takes effect on the server box's visibility once pending
                // messages are pumped.
                Application.DoEvents();
                Assert.True(server.Visible);
                server.Edit.EditValue = "time.example.org";
                // The interval is set on the page's view model, the object registered under
                // PageViewType.NtpServer, rather than typed into a control.
                var page = (NtpServerViewModel)viewModel.PageViewModelInfos[PageViewType.NtpServer].ViewModel;
                page.Interval = 2;
                page.IntervalUnit = IntervalUnit.Hours;
                // ValidateChildren makes the editors commit the typed text before the accept click
                // reads the values.
                form.ValidateChildren();
                ((Button)wrapper.AcceptButton).PerformClick();
            }

            Assert.True(viewModel.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.Server>(SystemId.BuiltInCentralServerId);
            Assert.Equal(global::CentralServer.Server.NtpMode.Custom, stored.NtpServerMode);
            Assert.Equal("time.example.org", stored.NtpServer);
            // Interval 2 with IntervalUnit.Hours comes back as a TimeSpan of two hours.
            Assert.Equal(TimeSpan.FromHours(2), stored.NtpServerUpdateInterval);
        }

        [Fact]
        public void TheConnectionsPageSavesTheAddressesTypedIn()
        {
            var view = OpenServer(PageViewType.ServerConnection, () => new ServerConnectionView { ViewModel = new ServerConnectionViewModel() });
            var viewModel = (ServerEditor)view.ViewModel;
            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new Form())
            {
                form.Controls.Add(wrapper);
                form.Show();
                Application.DoEvents();

                var address = (GarvanexTextBox)view.Controls.Find("_internetIp", true).Single();
                var port = (GarvanexTextBox)view.Controls.Find("_internetHttpPort", true).Single();
                address.Edit.EditValue = "203.0.113.7";
                // The port is typed as text, "8443", and is stored as the integer 8443 asserted
                // below.
                port.Edit.EditValue = "8443";
                form.ValidateChildren();
                ((Button)wrapper.AcceptButton).PerformClick();
            }

            // IsApplied is only checked after the using block, when the form has been disposed.
            Assert.True(viewModel.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.Server>(SystemId.BuiltInCentralServerId);
            Assert.Equal("203.0.113.7", stored.InternetIp);
            Assert.Equal(8443, stored.InternetHttpPort);
        }
    }
}
