using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Shell;
using Garvanex.Shell.Views.TableViews.Configuration.ExternalServices;
using Xunit;
using static Garvanex.Tests.ControlTree;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The external services table (ExternalServicesTableView over ExternalServicesTableViewModel)
    /// against the server stand-in, whose licence has no features.
    /// </summary>
    public class ExternalServicesTableTests : StandInSessionTest
    {
        [Fact]
        public void WithoutItsFeatureTheTableShowsNoneOfTheServersServicesAndOffersNoActions()
        {
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new ExternalServiceGroup { Id = -1, Title = "Cloud" }));
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add,
                new ExternalService { Id = -2, Title = "Camio", ServiceType = ExternalService.CamioServiceType }));
            Session.DataManager.Update(request);
            Session.DataReader.Refresh(new[] { CSObjectTypes.ExternalService });
            // The server holds the service: the table's emptiness comes from the licence.
            Assert.Single(Session.DataReader.GetCache<ExternalService>());

            var viewModel = new ExternalServicesTableViewModel();
            using (var form = new Form())
            {
                var view = new ExternalServicesTableView { ViewModel = viewModel, Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();

                Assert.False(viewModel.IsEnabled);
                Assert.Empty(viewModel.Items);
                // The create, edit and delete actions are there but no button offers them.
                Assert.NotEmpty(viewModel.Actions);
                Assert.DoesNotContain(AllControls(view).OfType<GarvanexSimpleButton>(), x => viewModel.Actions.Any(a => a.Text == x.Text));
            }
        }
    }
}
