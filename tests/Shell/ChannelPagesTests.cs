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
    public class ChannelPagesTests : StandInSessionTest
    {
        /// <summary>
        /// A channel editor with one page, as the channel's editor offers it.
        /// </summary>
        private class ChannelEditorViewModel : ResourceViewModel<DeviceChannel>
        {
            public ChannelEditorViewModel(PageViewType page)
            {
                PageViewModelInfos.Register(new PageViewModelInfo(page));
            }
        }

        public ChannelPagesTests()
        {
            Globals.Formatters = Globals.Formatters ?? new FormatterCollection();
        }

        private int AddChannel(DeviceChannel channel)
        {
            channel.Id = -1;
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, channel));
            return Session.DataManager.Update(request).GetId(-1);
        }

        private static BaseObjectView OpenEditor(int id, PageViewType page, System.Func<IView> activator)
        {
            var view = new BaseObjectView { ViewModel = new ChannelEditorViewModel(page) };
            view.ViewInfos.Add(page, new ViewInfo { Text = page.ToString(), Activator = activator });
            view.CreatePages();
            ((ChannelEditorViewModel)view.ViewModel).Open(id);
            return view;
        }

        private static void Accept(BaseObjectView view, System.Action<Form> edit)
        {
            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new Form())
            {
                form.Controls.Add(wrapper);
                form.Show();
                Application.DoEvents();
                edit(form);
                form.ValidateChildren();
                ((Button)wrapper.AcceptButton).PerformClick();
            }
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        [Fact]
        public void TheReplicationPageShowsTheAlertFieldsOnlyWithAlertRecordingAndSavesThem()
        {
            var id = AddChannel(new DeviceChannel { Title = "Gate", ReplicationOffsetDays = 3 });
            var view = OpenEditor(id, PageViewType.ChannelReplicationConfiguration,
                () => new ViewWrapper { View = new ReplicationConfigurationView { ViewModel = new ReplicationConfigurationViewModel() } });

            Accept(view, form =>
            {
                var offset = Find<GarvanexTextBox>(form, "_replicationOffsetDays");
                var pre = Find<GarvanexTextBox>(form, "_preRecordingInterval");
                Assert.Equal("3", offset.Edit.EditValue?.ToString());
                Assert.False(pre.Visible);

                Find<GarvanexCheckBox>(form, "_alertRecording").Edit.EditValue = true;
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
                Assert.False(Find<GarvanexCheckBox>(form, "_jpegDimensionOverflow").Visible);
                var streamType = Find<GarvanexLookupEditBox2>(form, "_rtspStreamType");
                Assert.Equal(2, ((System.Collections.IList)streamType.LookUpEdit.Properties.DataSource).Count);

                var port = Find<GarvanexCheckedTextBox>(form, "_port");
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
        public void Smoke()
        {
            var id = AddChannel(new DeviceChannel { Title = "Gate" });
            foreach (var pair in new (PageViewType, System.Func<Control>)[]
            {
                (PageViewType.FileBasedReplicationConfiguration, () => new FileBasedReplicationConfigurationView { ViewModel = new FileBasedReplicationConfigurationViewModel() }),
                (PageViewType.ChannelWebPageConfiguration, () => new WebPageDetailView { ViewModel = new WebPageDetailViewModel() }),
                (PageViewType.ChannelVncPageConfiguration, () => new VncDetailView { ViewModel = new VncDetailViewModel() }),
                (PageViewType.ChannelEdgeConfiguration, () => new EdgeDetailView { ViewModel = new EdgeDetailViewModel() }),
                (PageViewType.ChannelRtspConfiguration, () => new RtspDetailView { ViewModel = new RtspDetailViewModel() }),
                (PageViewType.ChannelVcaConfiguration, () => new VideoAnalyticsDetailView { ViewModel = new VideoAnalyticsDetailViewModel() }),
            })
            {
                var view = OpenEditor(id, pair.Item1, () => new ViewWrapper { View = pair.Item2() });
                Accept(view, form => { });
            }
        }
    }
}
