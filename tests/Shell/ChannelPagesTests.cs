/*
 * Tests each optional settings page of the channel editor in an editor that holds only that page.
 * A channel is added through an update request, and OpenEditor builds a BaseObjectView around
 * ChannelEditorViewModel with just that page's view. Accept edits the page's controls before
 * accepting. Afterwards the channel is reloaded from the session to check the saved fields. Where
 * a page refuses a value, Result.IsApplied stays false, the page's view model is then corrected
 * directly and Save is called.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The channel editor's settings pages in the editor frame, on a channel stored in the
    /// stand-in server.
    /// </summary>
    public partial class ChannelPagesTests : StandInSessionTest
    {
        /// <summary>
        /// A channel editor with one page, as the channel's editor offers it.
        /// </summary>
        private class ChannelEditorViewModel : ResourceViewModel<DeviceChannel>
        {
            /// <summary>
            /// Registers only the page type given, so the editor holds that page alone.
            /// </summary>
            public ChannelEditorViewModel(PageViewType page)
            {
                PageViewModelInfos.Register(new PageViewModelInfo(page));
            }
        }


        private int AddChannel(DeviceChannel channel)
        {
            // -1 is a temporary id for the new channel within the request; GetId(-1) returns the
            // id it was stored under.
            channel.Id = -1;
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, channel));
            return Session.DataManager.Update(request).GetId(-1);
        }

        private static BaseObjectView OpenEditor(int id, PageViewType page, System.Func<IView> activator)
        {
            var view = new BaseObjectView { ViewModel = new ChannelEditorViewModel(page) };
            // The page's view is made by the activator; its info is added before CreatePages and
            // Open are called on the view and its model.
            view.ViewInfos.Add(page, new ViewInfo { Text = page.ToString(), Activator = activator });
            view.CreatePages();
            ((ChannelEditorViewModel)view.ViewModel).Open(id);
            return view;
        }


        [Fact]
        public void TheReplicationPageShowsTheAlertFieldsOnlyWithAlertRecordingAndSavesThem()
        {
            // ReplicationOffsetDays 3 is never edited, so it must still be 3 after the save.
            var id = AddChannel(new DeviceChannel { Title = "Gate", ReplicationOffsetDays = 3 });
            var view = OpenEditor(id, PageViewType.ChannelReplicationConfiguration,
                () => new ViewWrapper { View = new ReplicationConfigurationView { ViewModel = new ReplicationConfigurationViewModel() } });

            Accept(view, form =>
            {
                var offset = Find<GarvanexTextBox>(form, "_replicationOffsetDays");
                var pre = Find<GarvanexTextBox>(form, "_preRecordingInterval");
                Assert.Equal("3", offset.Edit.EditValue?.ToString());
                // Without alert recording the alert fields are hidden and the offset is shown;
                // checking alert recording swaps the two.
                Assert.False(pre.Visible);

                Find<GarvanexCheckBox>(form, "_alertRecording").Edit.EditValue = true;
                // DoEvents lets the visibility change from the check box take effect before it is
                // asserted.
                Application.DoEvents();
                Assert.True(pre.Visible);
                Assert.False(offset.Visible);
                pre.Edit.EditValue = "10";
                Find<GarvanexTextBox>(form, "_maximalAlertEventCount").Edit.EditValue = "5";
            });

            var channel = Session.DataManager.LoadObjectEx<DeviceChannel>(id);
            Assert.True(channel.AlertRecording);
            Assert.Equal(10, channel.PreAlertRecordingInterval);
            Assert.Equal(5, channel.MaximalAlertEventCount);
            Assert.Equal(3, channel.ReplicationOffsetDays);
        }

        [Fact]
        public void TheRtspPageOffersTheDevicesSettingsAndSavesTheOverriddenPortAndTransport()
        {
            var id = AddChannel(new DeviceChannel
            {
                Title = "Gate",
                RtspConfigurationOptions = new RtspConfigurationOptions { SupportedRtspStreamTypes = { RtspStreamType.Udp, RtspStreamType.Tcp }, HasUsePortForDescribe = true }
            });
            var view = OpenEditor(id, PageViewType.ChannelRtspConfiguration,
                () => new ViewWrapper { View = new RtspDetailView { ViewModel = new RtspDetailViewModel() } });

            Accept(view, form =>
            {
                var page = Find<RtspDetailView>(form, "RtspDetailView");
                Assert.True(page.Enabled);
                Assert.True(Find<GarvanexCheckBox>(form, "_usePortForDescribe").Visible);
                // The JPEG dimension check box stays hidden, since the channel's options do not
                // report it.
                Assert.False(Find<GarvanexCheckBox>(form, "_jpegDimensionOverflow").Visible);
                var streamType = Find<GarvanexLookupEditBox2>(form, "_rtspStreamType");
                // Two entries, one for each stream type the device supports.
                Assert.Equal(2, ((System.Collections.IList)streamType.LookUpEdit.Properties.DataSource).Count);

                var port = Find<GarvanexCheckedTextBox>(form, "_port");
                // The port text is disabled until its override check box is ticked.
                Assert.False(port.TextEdit.Enabled);
                port.CheckEdit.EditValue = true;
                Application.DoEvents();
                Assert.True(port.TextEdit.Enabled);
                port.TextEdit.EditValue = "8554";
                streamType.LookUpEdit.EditValue = RtspStreamType.Tcp;
                Find<GarvanexCheckBox>(form, "_usePortForDescribe").Edit.EditValue = true;
            });

            var channel = Session.DataManager.LoadObjectEx<DeviceChannel>(id);
            Assert.True(channel.RtspOverridePort);
            Assert.Equal(8554, channel.RtspPort);
            Assert.Equal(RtspStreamType.Tcp, channel.RtspStreamType);
            Assert.True(channel.RtspUsePortForDescribe);
        }

        [Fact]
        public void TheEdgePageStaysDisabledUntilTheDeviceReportsItsSettings()
        {
            var id = AddChannel(new DeviceChannel { Title = "Gate" });
            var view = OpenEditor(id, PageViewType.ChannelEdgeConfiguration,
                () => new ViewWrapper { View = new EdgeDetailView { ViewModel = new EdgeDetailViewModel() } });

            // With no EdgeConfigurationOptions on the channel, the whole page stays disabled.
            Accept(view, form => Assert.False(Find<EdgeDetailView>(form, "EdgeDetailView").Enabled));
        }

        [Fact]
        public void TheEdgePageShowsTheDevicesSettingsAndSavesAPortOfItsOwn()
        {
            // The device reports rate control and a port but not immediate play, whose check box
            // stays hidden.
            var id = AddChannel(new DeviceChannel { Title = "Gate", EdgeConfigurationOptions = new EdgeConfigurationOptions { HasRateControl = true, HasPort = true } });
            var view = OpenEditor(id, PageViewType.ChannelEdgeConfiguration,
                () => new ViewWrapper { View = new EdgeDetailView { ViewModel = new EdgeDetailViewModel() } });
            var viewModel = (ChannelEditorViewModel)view.ViewModel;

            Accept(view, form =>
            {
                Assert.True(Find<EdgeDetailView>(form, "EdgeDetailView").Enabled);
                Assert.False(Find<GarvanexCheckBox>(form, "_immediatePlay").Visible);
                Find<GarvanexCheckBox>(form, "_rateControl").Edit.EditValue = true;
                var portTable = Find<Control>(form, "_portTable");
                // The port table appears only once the port override is checked.
                Assert.False(portTable.Visible);
                Find<Garvanex.Controls.BaseUserControls.CheckedEditorWrapper>(form, "_overridePort").CheckEdit.EditValue = true;
                Application.DoEvents();
                Assert.True(portTable.Visible);
                Find<Garvanex.Controls.BaseUserControls.CheckedEditorWrapper>(form, "_useSpecifiedPort").CheckEdit.EditValue = true;
                // 70000 lies above the port range, so accepting fails and the editor stays open.
                Find<Garvanex.Controls.Controls.GarvanexTextEdit>(form, "_port").EditValue = "70000";
            });
            // A port out of range keeps the editor open.
            Assert.False(viewModel.Result.IsApplied);

            var page = viewModel.GetViewModel<EdgeDetailViewModel>(PageViewType.ChannelEdgeConfiguration);
            // A valid port set through the page's view model lets Save succeed, and the rate
            // control and port override ticked in the form are saved with it.
            page.Port = "8080";
            Assert.True(viewModel.Save());
            var channel = Session.DataManager.LoadObjectEx<DeviceChannel>(id);
            Assert.True(channel.EdgeRateControl);
            Assert.True(channel.EdgeOverridePort);
            Assert.Equal(8080, channel.EdgePort);
        }

        [Fact]
        public void TheVncPageSavesTheShownPartOfTheDesktopAndRefusesANegativeSize()
        {
            var id = AddChannel(new DeviceChannel { Title = "Desk", VncWidth = 640, VncHeight = 480 });
            var view = OpenEditor(id, PageViewType.ChannelVncPageConfiguration,
                () => new ViewWrapper { View = new VncDetailView { ViewModel = new VncDetailViewModel() } });
            var viewModel = (ChannelEditorViewModel)view.ViewModel;

            Accept(view, form =>
            {
                Assert.Equal("640", Find<Garvanex.Controls.Controls.GarvanexTextEdit>(form, "_width").EditValue?.ToString());
                Find<Garvanex.Controls.Controls.GarvanexTextEdit>(form, "_x").EditValue = "100";
                // A height of -1 makes the accept fail; the X of 100 stays on the page's view
                // model and is saved later.
                Find<Garvanex.Controls.Controls.GarvanexTextEdit>(form, "_height").EditValue = "-1";
            });
            Assert.False(viewModel.Result.IsApplied);

            // With height 360 Save succeeds, and the width of 640, which was not edited, is kept.
            viewModel.GetViewModel<VncDetailViewModel>(PageViewType.ChannelVncPageConfiguration).Height = 360;
            Assert.True(viewModel.Save());
            var channel = Session.DataManager.LoadObjectEx<DeviceChannel>(id);
            Assert.Equal(100, channel.VncX);
            Assert.Equal(640, channel.VncWidth);
            Assert.Equal(360, channel.VncHeight);
        }

        [Fact]
        public void TheWebPagePageOfAChannelSavesItsCertificateAndRefreshSettings()
        {
            var id = AddChannel(new DeviceChannel { Title = "Dashboard", WebPageAutoRefreshInterval = 30 });
            var view = OpenEditor(id, PageViewType.ChannelWebPageConfiguration,
                () => new ViewWrapper { View = new WebPageDetailView { ViewModel = new WebPageDetailViewModel() } });

            Accept(view, form =>
            {
                var interval = Find<GarvanexTextBox>(form, "_autoRefreshInterval");
                Assert.Equal("30", interval.Edit.EditValue?.ToString());
                // Interval 30 is changed to 60 and certificate errors are set to be ignored; both
                // must reach the stored channel.
                interval.Edit.EditValue = "60";
                Find<GarvanexCheckBox>(form, "_ignoreCertificateErrors").Edit.EditValue = true;
            });

            var channel = Session.DataManager.LoadObjectEx<DeviceChannel>(id);
            Assert.Equal(60, channel.WebPageAutoRefreshInterval);
            Assert.True(channel.WebPageIgnoreCertificateErrors);
        }
    }
}
