/*
 * Drives the geo map editor's marking page through its own WinForms controls. OpenMarkingPage
 * builds an editor with a marking page and opens a stored map. PlaceEditAndSave then hosts the
 * page in a form, clicks the item type's tool button, and clicks the map twice: once to place the
 * item and once to select it so the property grid shows it. It runs the test's edits and then
 * presses the accept button. ReadStoredItem reads the saved item back from the data manager, and
 * Reopen opens the map again and returns the scene's single item. Click and Leave call protected
 * handlers by reflection, so mouse and validation events fire without real input.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraEditors;
using Garvanex.Data;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.D2D.WfHost;
using Garvanex.Infrastructure.Serialization;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.GeoMap;
using Garvanex.Shell.Views.DetailViews.GeoMap.Data;
using Garvanex.Views;
using Xunit;
using GeoMapDetailViewModel = Garvanex.Shell.Views.DetailViews.GeoMap.MapDetailViewModel;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// Zones and access-control icons on the marking page of the geo map editor, joined to it as
    /// the frame joins it: the user places one with its tool, clicks it, edits it in the property
    /// grid beside the map, and saves it with the map.
    /// </summary>
    public class GeoMapItemsTests : StandInSessionTest
    {
        /// <summary>
        /// Only the marking page gets a view info; the Details page gets a view model alone. The
        /// Activator builds the page view and its view model together, and the view model takes the
        /// view's data factory. CreatePages runs before Open, so the marking page's view model
        /// exists when the map is loaded.
        /// </summary>
        private static BaseObjectView OpenMarkingPage(int mapId)
        {
            var editor = new GeoMapViewModel();
            editor.SetPageViewModel(PageViewType.Details, new GeoMapDetailViewModel());
            var view = new BaseObjectView { ViewModel = editor };
            view.ViewInfos.Add(PageViewType.GeoMapMarking, new ViewInfo
            {
                Text = "Marking",
                Activator = () =>
                {
                    var page = new GeoMapMarkingDetailView();
                    page.ViewModel = new GeoMapMarkingDetailViewModel(page.GarvanexGeoMapDataFactory);
                    return new ViewWrapper { View = page };
                },
            });
            view.CreatePages();
            editor.Open(mapId);
            return view;
        }

        private static void Click(Control control, int x, int y)
        {
            // A down followed by an up with the same left-button arguments at (x, y) counts as one
            // click. GetMethod looks for a non-public instance method taking MouseEventArgs; if
            // the control's type has none, Invoke is called on null and throws
            // NullReferenceException.
            foreach (string method in new[] { "OnMouseDown", "OnMouseUp" })
            {
                var args = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null).Invoke(control, new object[] { args });
            }
        }

        /// <summary>
        /// Opens the map's marking page in a form, places an item of the type with its tool,
        /// clicks it so that the grid shows it, lets the test edit it, and accepts the editor.
        /// </summary>
        private void PlaceEditAndSave(int mapId, MapItemType type, Action<Control, D2D.Maps.MapItem> edit)
        {
            var view = OpenMarkingPage(mapId);
            // The dialog-button header mode gives the wrapper the AcceptButton that is pressed at
            // the end to save the map.
            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new Form { ClientSize = new System.Drawing.Size(900, 600) })
            {
                form.Controls.Add(wrapper);
                form.Show();
                ((ListBox)view.Controls.Find("_pageList", true).Single()).SelectedIndex = 0;
                // After the first page-list entry is selected, DoEvents lets the form handle the
                // queued messages before the page's controls are looked up.
                Application.DoEvents();

                var host = (MapWfHost)view.Controls.Find("_mapWfHost", true).Single();
                ((ToolStripButton)((ToolStrip)view.Controls.Find("_toolStrip", true).Single()).Items["_tool" + type]).PerformClick();
                // The first click at (120, 90) places one item. Single asserts that the scene now
                // holds exactly one.
                Click(host, 120, 90);
                var item = host.Controller.Scene.Items.Single();
                // Placing the item does not fill the grid, so no "_edit" editor exists yet. The
                // second click at the same point selects the item, and that makes the grid show
                // its editors.
                Assert.Empty(view.Controls.Find("_editLinkedResourceId", true));
                Click(host, 120, 90);

                // The page view is passed as the root for the Controls.Find lookups in Editor,
                // together with the placed scene item.
                edit(view, item);
                ((Button)wrapper.AcceptButton).PerformClick();
            }
        }

        private global::CentralServer.MapItem ReadStoredItem(global::CentralServer.GeoMap map)
        {
            // Only objects of the map-object type under this map are requested. Single fails
            // unless the save wrote exactly one item.
            return Session.DataManager.GetObjects(new ObjectRequestEx { Resources = { map }, ObjectTypes = { CSObjectTypes.ConfigurationMapObject } })
                .GetCsObjects<global::CentralServer.MapItem>().Single();
        }

        private static D2D.Maps.MapItem Reopen(int mapId)
        {
            // A fresh editor and page are built, so the item comes from what was saved, not from
            // the editor used for editing.
            var reopened = (GeoMapViewModel)OpenMarkingPage(mapId).ViewModel;
            return reopened.GetViewModel<GeoMapMarkingDetailViewModel>(PageViewType.GeoMapMarking).GeoMapScene.Items.Single();
        }

        private static T Editor<T>(Control view, string property) where T : BaseEdit
        {
            // Editors are named "_edit" plus the property, for example "_editTitle". Single throws
            // when none or more than one match.
            return (T)view.Controls.Find("_edit" + property, true).Single();
        }

        /// <summary>
        /// The edit is left as focus moving on leaves it: its text is written when valid.
        /// </summary>
        private static void Leave(BaseEdit edit)
        {
            // Control.OnValidated raises the Validated event, which is how the grid editor commits
            // its text to the item.
            typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(edit, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void AZoneLinkedToAnIndicatorAndRetitledInTheGridIsStoredSoAndReopenedSo()
        {
            var indicator = Add(new global::CentralServer.Indicator { Title = "Water level" });
            var map = Add(new global::CentralServer.GeoMap { Title = "Campus" });

            PlaceEditAndSave(map.Id, MapItemType.ZONE, (view, item) =>
            {
                var zone = Assert.IsType<GarvanexZone>(item);
                // A freshly placed zone carries its default title.
                Assert.Equal(zone.DefaultTitle, zone.Title);
                // An indicator as the zone's resource is its colour source too.
                Editor<LookUpEdit>(view, "LinkedResourceId").EditValue = indicator.Id;
                Assert.Equal(indicator.Id, zone.LinkedResourceId2);
                Assert.True(zone.UseIndicatorColor);
                Assert.Contains("Water level", zone.Title);
                // The second lookup in the grid shows the indicator id that was copied into
                // LinkedResourceId2.
                Assert.Equal(indicator.Id, Editor<LookUpEdit>(view, "LinkedResourceId2").EditValue);

                var title = Editor<TextEdit>(view, "Title");
                title.EditValue = "Pump house";
                // Setting EditValue alone is not enough; Leave makes the grid write "Pump house"
                // to the zone.
                Leave(title);
            });

            var stored = ReadStoredItem(map);
            Assert.Equal((int)MapItemType.ZONE, stored.Type);
            Assert.Equal(indicator.Id, stored.LinkedResourceId);
            Assert.Equal(indicator.Id, stored.LinkedResourceId2);

            var reopened = Assert.IsType<GarvanexZone>(Reopen(map.Id));
            Assert.Equal("Pump house", reopened.Title);
            Assert.True(reopened.UseIndicatorColor);
            Assert.Equal(indicator.Id, reopened.LinkedResourceId2);
        }

        [Fact]
        public void AnAccessControlIconLinkedAndMovedByCoordinateInTheGridIsStoredThere()
        {
            var system = Add(new AccessControlConfig { Title = "Main gate system" });
            var map = Add(new global::CentralServer.GeoMap { Title = "Campus" });
            // The location is captured inside the edit and checked after the form has closed.
            System.Windows.Point placed = default;

            PlaceEditAndSave(map.Id, MapItemType.ACCESS_CONTROL_MAP_ICON_ITEM, (view, item) =>
            {
                var icon = Assert.IsType<GarvanexAccessControlMapIconItem>(item);
                Assert.Equal(ImageHelpers.GetId(AccessControlMapIconItem.DefaultImageType), icon.DefaultIconId);
                Editor<LookUpEdit>(view, "LinkedResourceId").EditValue = system.Id;
                Assert.Contains("Main gate system", icon.Title);
                Assert.Equal(ImageHelpers.GetId(ImageType.AccessControlConfig), icon.DefaultIconId);
                // A system is no colour source: the icon gets no indicator.
                Assert.Equal(0, icon.LinkedResourceId2);

                var coordinate = Editor<TextEdit>(view, "Coordinate");
                coordinate.EditValue = "not a place";
                Leave(coordinate);
                // Unparsable text leaves an error on the editor and does not move the icon.
                Assert.NotEmpty(coordinate.ErrorText);

                coordinate.EditValue = "59.9375, 30.308611";
                Leave(coordinate);
                Assert.Empty(coordinate.ErrorText);
                placed = icon.Location;
                // The scene location is mapped back to latitude and longitude through the scene
                // bounds. It must match the typed values to 6 decimal places.
                GeoCoordinate at = icon.Location.PointToGeoCoordinate(icon.SceneData.Bounds);
                Assert.Equal(59.9375, at.Latitude, 6);
                Assert.Equal(30.308611, at.Longitude, 6);
            });

            var stored = ReadStoredItem(map);
            Assert.Equal(system.Id, stored.LinkedResourceId);
            // The stored UIData is XML holding the item's X and Y, which must equal the scene
            // location captured during editing.
            Assert.True(stored.UIData.TryDeserializeXml(out MapItemUiData place));
            Assert.Equal(placed, new System.Windows.Point(place.X, place.Y));

            var reopened = Assert.IsType<GarvanexAccessControlMapIconItem>(Reopen(map.Id));
            Assert.Equal(placed, reopened.Location);
            Assert.Contains("Main gate system", reopened.Title);
        }
    }
}
