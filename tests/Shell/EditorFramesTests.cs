/*
 * Runs one editor per object type through Edit, opening each as the tables' create and edit
 * actions do. Each test checks that the type has an editor and opens an object. It changes a value
 * on the details page and, after the close with saving, loads the object to check the value was
 * stored. Edit works like the helper in the data source tests, but its callback gets only the view
 * model.
 */
using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Views;
using Garvanex.Controls;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Device;
using Garvanex.Shell.Views.DetailViews.GenericGroup;
using Garvanex.Shell.Views.DetailViews.GeoMap;
using Garvanex.Shell.Views.DetailViews.Map;
using Garvanex.Shell.Views.DetailViews.OnvifServer;
using Garvanex.Shell.Views.DetailViews.Server;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The editors the tables open (each CsObjectView subclass with its view model and pages),
    /// saving to and reading from the server stand-in.
    /// </summary>
    public class EditorFramesTests : StandInSessionTest
    {

        /// <summary>
        /// Opens the object in the editor as the tables' create and edit actions do (its pages made,
        /// shown in a window), lets the test change it, and saves.
        /// </summary>
        private static ICSObjectViewModel Edit(BaseObjectView view, int id, Action<BaseObjectViewModel> change)
        {
            // The pages are made before Open, so GetViewModel in the callback finds them filled.
            view.CreatePages();
            var editor = (BaseObjectViewModel)view.ViewModel;
            ((ICSObjectViewModel)editor).Open(id, null);
            using (var form = new Form())
            {
                // Showing the form and pumping messages lets the controls bind before the callback
                // changes the view model.
                form.Controls.Add(new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons });
                form.Show();
                Application.DoEvents();
                change(editor);
                // Close(true) saves while the form still exists.
                editor.Close(true);
            }

            return (ICSObjectViewModel)editor;
        }

        [Fact]
        public void TheServerEditorRenamesTheBuiltInServer()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.Server));
            // The built-in server already exists, so its fixed id is opened rather than 0.
            var editor = Edit(new ServerView(), SystemId.BuiltInCentralServerId,
                x => x.GetViewModel<ServerDetailViewModel>(PageViewType.Details).Title = "Head office");

            // IsApplied on the result must be true after the close with saving.
            Assert.True(editor.Result.IsApplied);
            Assert.Equal("Head office", Session.DataManager.LoadObjectEx<global::CentralServer.Server>(SystemId.BuiltInCentralServerId).Title);
        }

        [Fact]
        public void TheImageMapEditorRenamesAStoredMap()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.Maps));
            var map = Add(new global::CentralServer.Map { Title = "Ground floor" });
            Edit(new MapView(), map.Id, x =>
            {
                // MapDetailViewModel exists in both the Map and the GeoMap namespaces, so the type
                // is named in full.
                var page = x.GetViewModel<Garvanex.Shell.Views.DetailViews.Map.MapDetailViewModel>(PageViewType.Details);
                Assert.Equal("Ground floor", page.Title);
                page.Title = "First floor";
            });

            Assert.Equal("First floor", Session.DataManager.LoadObjectEx<global::CentralServer.Map>(map.Id).Title);
        }

        [Fact]
        public void TheGeoMapEditorRenamesAStoredGeoMap()
        {
            var map = Add(new global::CentralServer.GeoMap { Title = "City" });
            Edit(new GeoMapView(), map.Id, x =>
            {
                var page = x.GetViewModel<Garvanex.Shell.Views.DetailViews.GeoMap.MapDetailViewModel>(PageViewType.Details);
                Assert.Equal("City", page.Title);
                page.Title = "Region";
            });

            // The geo map is loaded as a Map and must come back as a GeoMap.
            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.Map>(map.Id);
            Assert.IsType<global::CentralServer.GeoMap>(stored);
            Assert.Equal("Region", stored.Title);
        }

        [Fact]
        public void TheOnvifServerEditorChangesTheListenPort()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.OnvifServer));
            var server = Add(new global::CentralServer.OnvifServer { Title = "Export", ServerId = SystemId.BuiltInCentralServerId, ListenPort = 8000 });
            Edit(new OnvifServerView(), server.Id, x =>
            {
                var page = x.GetViewModel<OnvifServerDetailViewModel>(PageViewType.Details);
                Assert.Equal(8000, page.ListenPort);
                page.ListenPort = 8080;
            });

            Assert.Equal(8080, Session.DataManager.LoadObjectEx<global::CentralServer.OnvifServer>(server.Id).ListenPort);
        }

        [Fact]
        public void TheGroupEditorRenamesAStoredUserGroup()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.UserGroup));
            var group = Add(new UserGroup { Title = "Guards" });
            // The generic group editor is made for UserGroup, and its details page view model is
            // typed the same way.
            Edit(new GenericGroupView<UserGroup>(), group.Id, x =>
            {
                var page = x.GetViewModel<GroupDetailPageViewModel<UserGroup>>(PageViewType.Details);
                Assert.Equal("Guards", page.Title);
                page.Title = "Night guards";
            });

            Assert.Equal("Night guards", Session.DataManager.LoadObjectEx<UserGroup>(group.Id).Title);
        }

        [Fact]
        public void TheDeviceEditorStoresTheHardwareIdAndServer()
        {
            Assert.True(Utils.HasEditor(CSObjectTypes.Device));
            var device = Add(new global::CentralServer.Device { Title = "Gate camera", Host = "gate.example.org", Port = 80 });
            Edit(new DeviceView(), device.Id, x =>
            {
                var page = x.GetViewModel<DeviceDetailViewModel>(PageViewType.Details);
                Assert.Equal("Gate camera", page.Title);
                page.HardwareId = "SN-1042";
                // The ParentId set on the details page must become the stored device's ParentId.
                page.ParentId = SystemId.BuiltInCentralServerId;
            });

            var stored = Session.DataManager.LoadObjectEx<global::CentralServer.Device>(device.Id);
            Assert.Equal("SN-1042", stored.HardwareId);
            Assert.Equal(SystemId.BuiltInCentralServerId, stored.ParentId);
        }
    }
}
