/*
 * Checks devices and their channels through the editors. CreateCamera makes an ONVIF camera in the
 * device editor and saves it. The tests then look for the channel that appears for the camera
 * under the session's server and open it in the channel editor. One test checks that a channel's
 * pages depend on its device model's kind.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Shell.Views.DetailViews.Device;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// A device made in its editor, the channels the server gives it and their editor.
    /// </summary>
    public class DeviceChannelsTests : StandInSessionTest
    {
        /// <summary>
        /// Creates an ONVIF camera in the device editor and gives back its id.
        /// </summary>
        private int CreateCamera(string title)
        {
            // The model is looked up by title among the cached device models; Single fails the
            // test if there is no such model or more than one.
            var model = Session.DataReader.GetCache<DeviceModelWrapper>().Values.Single(x => x.Title == "ONVIF camera");
            var view = new DeviceView();
            view.CreatePages();
            var editor = (DeviceViewModel)view.ViewModel;
            // AfterCreate gives the newly created device object the ONVIF model's id, so the
            // editor works on a camera of that model.
            editor.Open(0, new ResourceContext { AfterCreate = x => ((global::CentralServer.Device)x).ModelId = model.Id });
            Accept(view, form =>
            {
                editor.DeviceDetailViewModel.Title = title;
                var network = editor.GetViewModel<NetworkPageDetailViewModel>(PageViewType.DeviceNetwork);
                network.Host = "gate.example.org";
                network.Port = 80;
            });
            // Result.Id is read after Accept, once the device has been stored.
            return editor.Result.Id;
        }

        [Fact]
        public void ADeviceCreatedInItsEditorRunsOnTheSessionsServerAndListsItsModelsChannels()
        {
            // CreateCamera never sets ParentId, yet the stored device is expected under the
            // session's server.
            var id = CreateCamera("Gate");
            Assert.Equal(Session.Server.Id, Session.DataManager.LoadObjectEx<global::CentralServer.Device>(id).ParentId);

            var view = new DeviceView();
            view.CreatePages();
            ((DeviceViewModel)view.ViewModel).Open(id);
            Accept(view, form =>
            {
                var pages = Find<ListBox>(view, "_pageList");
                // Selecting the Channels entry in the page list, matched by its resource text,
                // brings up the channel list page.
                pages.SelectedItem = pages.Items.Cast<ViewInfo>().Single(x => x.Text == Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channels);
                Application.DoEvents();
                // Exactly one channel is expected for the camera; it carries the device's title
                // and the server's id.
                var channel = Assert.Single(Find<ListBox>(view, "_list").Items.Cast<DeviceChannel>());
                Assert.Equal("Gate", channel.Title);
                Assert.Equal(Session.Server.Id, channel.ServerId);
            });
        }

        [Fact]
        public void TheDevicesChannelShowsItsDeviceAndServerWithItsConfigurationCommandsEnabled()
        {
            var deviceId = CreateCamera("Yard");
            // The channels are fetched from the server and matched to the camera by ParentId,
            // which holds the device id.
            var channel = Session.DataManager.GetObjects(new ObjectRequestEx { ObjectTypes = { CSObjectTypes.DeviceChannel } })
                .GetCsObjects<DeviceChannel>().Single(x => x.ParentId == deviceId);

            var view = new ChannelView();
            view.CreatePages();
            var editor = (ChannelViewModel)view.ViewModel;
            editor.Open(channel.Id);
            Accept(view, form =>
            {
                Assert.Equal("Yard", Find<GarvanexTextBox>(view, "_device").TextEdit.EditValue);
                // The server box shows the server's title, expected here to be Central server.
                Assert.Equal("Central server", Find<GarvanexTextBox>(view, "_server").TextEdit.EditValue);
                var configuration = editor.GetViewModel<ChannelConfigurationViewModel>(PageViewType.ChannelConfiguration);
                // Both configuration commands can run for a channel of this ONVIF camera.
                Assert.True(configuration.OpenChannelPropertiesCommand.CanExecute(null));
                Assert.True(configuration.OpenDeviceInBrowserCommand.CanExecute(null));
            });
        }

        [Fact]
        public void AChannelShowsThePagesOfItsDevicesModelsKind()
        {
            // This device is stored directly, without the editor, using the Replication model; it
            // still gets a channel.
            var mirror = Add(new global::CentralServer.Device { Title = "Mirror", ModelId = BuiltInDeviceModels.Replication, ParentId = Session.Server.Id });
            var channel = Session.DataManager.GetObjects(new ObjectRequestEx { ObjectTypes = { CSObjectTypes.DeviceChannel } })
                .GetCsObjects<DeviceChannel>().Single(x => x.ParentId == mirror.Id);

            var view = new ChannelView();
            view.CreatePages();
            ((ChannelViewModel)view.ViewModel).Open(channel.Id);
            Accept(view, form =>
            {
                var pages = Find<ListBox>(view, "_pageList").Items.Cast<ViewInfo>().Select(x => x.Text).ToList();
                // The replication page is listed and the events page is not, so the pages follow
                // the model's kind.
                Assert.Contains(Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Replication_configuraton, pages);
                Assert.DoesNotContain(Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Events_configuraton, pages);
            });
        }
    }
}
