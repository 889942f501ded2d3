/*
 * Tests the ONVIF server editor with its details and channels pages joined by hand. It stores two
 * channels and creates a new ONVIF server. It checks that saving is refused until a server is
 * chosen, then saves and reloads the stored port and password. Reopening then shows that the
 * picked channel moved from the available list to the selected one.
 */
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.OnvifServer;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The details and channels pages of the ONVIF server editor, joined to it as the frame joins
    /// them.
    /// </summary>
    public class OnvifServerPagesTests : StandInSessionTest
    {
        /// <summary>
        /// The page view models are attached before Open, so Open fills them from the stored
        /// object, or leaves them empty for id 0. The out parameters hand the pages back to the
        /// caller.
        /// </summary>
        private static OnvifServerViewModel OpenOnvifServer(int id, out OnvifServerDetailViewModel details, out OnvifServerChannelsViewModel channels)
        {
            var editor = new OnvifServerViewModel();
            details = new OnvifServerDetailViewModel();
            channels = new OnvifServerChannelsViewModel();
            editor.SetPageViewModel(PageViewType.Details, details);
            editor.SetPageViewModel(PageViewType.OnvifChannels, channels);
            editor.Open(id);
            return editor;
        }

        [Fact]
        public void AnOnvifServerIsSavedWithItsServerPortPasswordAndPickedChannels()
        {
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new DeviceChannel { Id = Session.IdGenerator.GetNextId(), Title = "Gate" }.ToUpdateRequestObject());
            request.UpdateRequestObjects.Add(new DeviceChannel { Id = Session.IdGenerator.GetNextId(), Title = "Yard" }.ToUpdateRequestObject());
            Session.DataManager.Update(request);
            // The reader's cached DeviceChannel list is refreshed so the channels page sees the
            // two channels just written through the data manager.
            Session.DataReader.Refresh(new[] { CSObjectTypes.DeviceChannel });

            var editor = OpenOnvifServer(0, out var details, out var channels);
            details.Title = "Export";
            details.ListenPort = 8080;
            details.Password = "secret";
            // No server is picked yet, so the editor does not save.
            Assert.False(editor.Save());
            details.ServerId = SystemId.BuiltInCentralServerId;
            // Select takes an id, so "Yard" is looked up by its title among the available items
            // first.
            channels.Select(channels.AvailableItems.Single(x => x.Title == "Yard").Id);
            editor.Close(true);

            // Result.Id holds the id the new ONVIF server was stored under after Close(true).
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.OnvifServer>(editor.Result.Id);
            Assert.Equal(8080, stored.ListenPort);
            Assert.Equal("secret", stored.Password);

            OpenOnvifServer(editor.Result.Id, out details, out channels);
            Assert.Equal(SystemId.BuiltInCentralServerId, details.ServerId);
            // After reopening, "Yard" appears only as selected and "Gate" only as available, so a
            // picked channel leaves the available list.
            Assert.Equal("Yard", channels.SelectedItems.Single().Title);
            Assert.Equal("Gate", channels.AvailableItems.Single().Title);
        }
    }
}
