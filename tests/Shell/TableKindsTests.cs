/*
 * Fills the session's data with UpdateRequest batches, then reads each table view model through
 * Refresh. It checks which objects a table lists, how it titles them and which actions it offers.
 * Objects are sent with negative ids. An object in the same request refers to another by that id,
 * as the scheduled permission refers to its device with ResourceId -1. No form is shown: the
 * tables are built directly and read once RefreshAsync completes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Shell;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.AccessControl;
using Garvanex.Shell.Views.TableViews.Configuration.Maps;
using Garvanex.Shell.Views.TableViews.Configuration.Recording;
using Xunit;
using MonitorServersTableViewModel = Garvanex.Shell.Views.TableViews.Monitoring.Servers.ServersTableViewModel;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// Tables that go beyond the shared resource base: the maps table lists both kinds of map,
    /// the recording table three object types, a monitoring table only lists.
    /// </summary>
    public class TableKindsTests : StandInSessionTest
    {

        /// <summary>
        /// Reads the table's rows away from the test's thread, so no form's message loop is
        /// needed and the following table tests keep theirs.
        /// </summary>
        private static void Refresh<TTableItem>(BaseTableViewModel<TTableItem> viewModel) where TTableItem : class
        {
            // Wait blocks the test until the refresh on the pool thread has filled Items.
            Task.Run(() => viewModel.RefreshAsync()).Wait();
        }

        [Fact]
        public void TheMapsTableListsImageAndGeographicMaps()
        {
            var request = new UpdateRequest();
            // One request adds both kinds of map; the table reports Map as ImageMap and GeoMap as
            // GeoMap.
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new Map { Id = -1, Title = "Floor plan" }));
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new GeoMap { Id = -2, Title = "City" }));
            Session.DataManager.Update(request);

            var viewModel = new MapsTableViewModel();
            Refresh(viewModel);

            // Sorting the texts makes the check independent of the order in which rows are read.
            Assert.Equal(new[] { "City: GeoMap", "Floor plan: ImageMap" },
                viewModel.Items.Select(x => x.Title + ": " + x.Resource.Type).OrderBy(x => x));
        }

        [Fact]
        public void TheMapsTableCreatesAnImageMapAndAGeoMapEachByItsOwnText()
        {
            var viewModel = new MapsTableViewModel();

            // Only create actions are compared, in the order the table offers them.
            Assert.Equal(new[] { "New image map", "New geo map" },
                viewModel.AllowedActions.Where(x => x.ActionType == UserActionType.Create).Select(x => x.Text));
        }

        [Fact]
        public void TheAccessControlTableListsAndCreatesAlarmPanelsBehindTheirFeature()
        {
            // A new table is built on each call, so the second call reflects the feature added in
            // between.
            Func<string[]> createTexts = () => new AccessControlTableViewModel().AllowedActions.Where(x => x.ActionType == UserActionType.Create).Select(x => x.Text).ToArray();
            Assert.DoesNotContain("New alarm panel", createTexts());
            Session.Features.Add(Garvanex.Data.Feature.BolidOrionIntegration);
            Assert.Contains("New alarm panel", createTexts());

            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new BolidOrionConfig { Id = -1, Title = "Panel" }));
            Session.DataManager.Update(request);
            var viewModel = new AccessControlTableViewModel();
            Refresh(viewModel);
            // The panel added with the feature on is the table's only row.
            Assert.Equal("Panel", Assert.Single(viewModel.Items).Title);
        }

        [Fact]
        public void AnUntitledScheduledPermissionIsNamedByItsRecipientResourceAndPeriod()
        {
            // The admin user is taken from the session's cache by its title.
            var admin = Session.DataReader.Cache.GetReadOnlyEntityMap<User>().Values.Single(x => x.Title == "admin");
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new Device { Id = -1, Title = "Gate" }));
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new ScheduledPermission
            {
                Id = -2, RecipientId = admin.Id, ResourceId = -1, StartTime = new DateTime(2026, 1, 1, 8, 0, 0), EndTime = new DateTime(2026, 1, 2, 8, 0, 0)
            }));
            Session.DataManager.Update(request);

            var viewModel = new Garvanex.Shell.Views.TableViews.Configuration.ScheduledPermissions.ScheduledPermissionsTableViewModel();
            Refresh(viewModel);

            // The untitled permission is named from the recipient's and the resource's titles. The
            // period follows the comma and is not compared.
            Assert.StartsWith("admin: Gate, ", Assert.Single(viewModel.Items).Title);
        }

        [Fact]
        public void TheRecordingTableListsConfigurationsProfilesAndSchedules()
        {
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new RecordingConfiguration { Id = -1, Title = "Continuous" }));
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new RecordingProfile { Id = -2, Title = "On motion" }));
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new RecordingSchedule { Id = -3, Title = "Weekdays" }));
            // A device is added as well and must not appear, since only the three recording types
            // are listed.
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new Device { Id = -4, Title = "Camera" }));
            Session.DataManager.Update(request);

            var viewModel = new RecordingTableViewModel();
            Refresh(viewModel);

            Assert.Equal(new[] { "Continuous", "On motion", "Weekdays" }, viewModel.Items.Select(x => x.Title).OrderBy(x => x));
        }

        [Fact]
        public void AMonitoringTableListsTheObjectsAndOffersNoActions()
        {
            var viewModel = new MonitorServersTableViewModel();
            Refresh(viewModel);

            // The servers monitor lists at least one Server yet offers no actions at all.
            Assert.NotEmpty(viewModel.Items.Where(x => x.CsObject is Server));
            Assert.Empty(viewModel.Actions);
        }

        [Fact]
        public void ATableWhoseTypeHasNoEditorOffersOnlyDelete()
        {
            var viewModel = new Garvanex.Shell.Views.TableViews.Configuration.VideoWalls.VideoWallsTableViewModel();

            // The table offers exactly one action, and it is Delete.
            Assert.Equal(Garvanex.Shell.Views.TableViews.UserActionType.Delete, Assert.Single(viewModel.Actions).ActionType);
        }
    }
}
