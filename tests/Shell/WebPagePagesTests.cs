/*
 * Seeds a client unit holding a serialized web-page configuration, plus an icon attached to it, in
 * one update request. The test then opens the web-page editor on that unit, checks the details
 * page shows the stored values, edits them and saves. Finally it reads the unit and its icons back
 * from the server. Negative ids link objects within one request: the icon's ResourceId -1 points
 * at the unit, and GetId(-1) returns the id the server assigned.
 */
using System.Linq;
using CentralServer;
using Clt.Serialization.ClientWebPages;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.WebPage;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The web-page editor's details page on a web page stored in the stand-in server.
    /// </summary>
    public class WebPagePagesTests : StandInSessionTest
    {
        [Fact]
        public void TheDetailsPageLoadsThePagesSettingsAndIconAndSavesTheEditsIntoTheSameObjects()
        {
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new ClientUnit
            {
                Id = -1,
                Title = "Intranet",
                Configuration = ClientWebPageConfiguration.Serialize(new ClientWebPageConfiguration { Address = "http://intranet", LockDomain = true })
            }));
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new ResourceIcon { Id = -2, ResourceId = -1, IconData = "globe" }));
            var result = Session.DataManager.Update(request);
            var id = result.GetId(-1);

            var editor = OpenEditor<WebPageViewModel, WebPageDetailViewModel>(id);
            var page = editor.GetViewModel<WebPageDetailViewModel>(PageViewType.Details);
            Assert.Equal("http://intranet", page.Address);
            // LockDomain was stored as true and must survive the round trip unchanged.
            Assert.True(page.LockDomain);
            Assert.Equal("globe", page.IconId);

            page.Address = "http://portal";
            // Not set in the seeded configuration, so the saved copy must keep LockDomain and add
            // this flag.
            page.AllowDownloads = true;
            page.IconId = "star";
            // Save reports success; the checks below read the server, not the page.
            Assert.True(editor.Save());

            var stored = ClientWebPageConfiguration.Deserialize(Session.DataManager.LoadObjectEx<ClientUnit>(id).Configuration);
            Assert.Equal("http://portal", stored.Address);
            Assert.True(stored.LockDomain);
            Assert.True(stored.AllowDownloads);
            // The stored icon is changed, not joined by a second one.
            var iconRequest = new ObjectRequestEx { DatabaseType = DatabaseType.Configuration };
            iconRequest.Resources.Add(new ClientUnit { Id = id });
            iconRequest.RequestObjectType(CSObjectTypes.ResourceIcon);
            // Assert.Single fails on zero or several icons and returns the one found.
            var icon = Assert.Single(Session.DataManager.GetObjects(iconRequest).GetCsObjects<ResourceIcon>());
            Assert.Equal("star", icon.IconData);
        }
    }
}
