/*
 * Tests dragging a camera marker on the image map editor's marking page and reading its stored
 * place back. OpenMarkingPage builds the editor as the frame does: a MapViewModel with a details
 * page, a BaseObjectView whose marking page is created by an Activator, the pages built, then the
 * map opened. Mouse fakes pointer input by invoking a control's non-public mouse handlers through
 * reflection. The test stores a camera, a map with a PNG image and a map item linking the two,
 * then drags the marker and accepts the dialog. It then checks that the database and a reopened
 * editor agree on the drop point.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Data;
using Garvanex.D2D.Maps;
using Garvanex.D2D.WfHost;
using Garvanex.Infrastructure.Serialization;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Map;
using Garvanex.Shell.Views.DetailViews.Map.Data;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The marking page of the image map editor, joined to it as the frame joins it: the user
    /// places the map's items on the map and saves their places with it.
    /// </summary>
    public class MapMarkingPagesTests : StandInSessionTest
    {
        /// <summary>
        /// The image map editor with its marking page made as the frame makes it.
        /// </summary>
        private static BaseObjectView OpenMarkingPage(int mapId)
        {
            var editor = new MapViewModel();
            // The details page's view model is set directly; the marking page exists only through
            // its ViewInfo.
            editor.SetPageViewModel(PageViewType.Details, new MapDetailViewModel());
            var view = new BaseObjectView { ViewModel = editor };
            view.ViewInfos.Add(PageViewType.MapMarking, new ViewInfo
            {
                Text = "Marking",
                Activator = () =>
                {
                    // The page's view model is built from the page's own
                    // GarvanexImageMapDataFactory, so the view must be created first.
                    var page = new MapMarkingDetailView();
                    page.ViewModel = new MapMarkingDetailViewModel(page.GarvanexImageMapDataFactory);
                    return new ViewWrapper { View = page };
                },
            });
            // CreatePages runs before Open, so the page view models already exist to receive the
            // loaded map.
            view.CreatePages();
            editor.Open(mapId);
            return view;
        }

        private static void Mouse(Control control, string method, int x, int y)
        {
            var args = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            // GetMethod selects the non-public instance overload that takes one MouseEventArgs; if
            // no such method is found, Invoke on the null result throws NullReferenceException.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null).Invoke(control, new object[] { args });
        }

        [Fact]
        public void ACameraDraggedOnTheMapIsStoredAtItsNewPlaceAndShownThereOnReopen()
        {
            byte[] png;
            using (var bitmap = new Bitmap(200, 100))
            using (var stream = new MemoryStream())
            {
                // An empty 200x100 bitmap encoded as PNG gives the map an image, and the scene
                // size asserted below is taken from it.
                bitmap.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }

            var camera = Add(new Device { Title = "Gate camera" });
            var map = Add(new global::CentralServer.Map { Title = "Floor 1", ImageData = png });
            var stored = Add(new global::CentralServer.MapItem { ResourceId = map.Id, Type = (int)MapItemType.Camera, LinkedResourceId = camera.Id });

            var view = OpenMarkingPage(map.Id);
            System.Windows.Point dropped = default;
            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new Form { ClientSize = new Size(700, 500) })
            {
                form.Controls.Add(wrapper);
                form.Show();
                ((ListBox)view.Controls.Find("_pageList", true).Single()).SelectedIndex = 0;
                // After the first entry of the page list is selected, pumping messages lets the
                // page build its map host and scene before they are looked up.
                Application.DoEvents();

                var host = (MapWfHost)view.Controls.Find("_mapWfHost", true).Single();
                var controller = host.Controller;
                var marker = (GarvanexMapMarker)controller.Scene.Items.Single();
                Assert.Contains("Gate camera", marker.Title);
                // The map without UI data takes its image's size, and the page fits it in.
                Assert.Equal(new System.Windows.Size(200, 100), ((GarvanexImageMapData)controller.Scene).Size);
                // The marker's scene location is converted to client pixels, so the faked press
                // lands on it.
                System.Windows.Point at = controller.SceneToClient(marker.Location);

                Mouse(host, "OnMouseDown", (int)at.X, (int)at.Y);
                Mouse(host, "OnMouseMove", (int)at.X + 60, (int)at.Y + 30);
                Mouse(host, "OnMouseUp", (int)at.X + 60, (int)at.Y + 30);
                // The drag goes 60 px right and 30 px down; the expected drop is mapped back
                // through ClientToScene from the same truncated pixel point, so rounding matches
                // on both sides.
                dropped = controller.ClientToScene(new System.Windows.Point((int)at.X + 60, (int)at.Y + 30));
                Assert.Equal(dropped, marker.Location);
                ((Button)wrapper.AcceptButton).PerformClick();
            }

            // The stored item keeps its original id and linked camera, showing the drag updated
            // the existing record; its UIData is XML holding the new X and Y.
            var item = Session.DataManager.GetObjects(new ObjectRequestEx { Resources = { map }, ObjectTypes = { CSObjectTypes.ConfigurationMapObject } })
                .GetCsObjects<global::CentralServer.MapItem>().Single();
            Assert.Equal(stored.Id, item.Id);
            Assert.Equal(camera.Id, item.LinkedResourceId);
            Assert.True(item.UIData.TryDeserializeXml(out MapItemUiData place));
            Assert.Equal(dropped, new System.Windows.Point(place.X, place.Y));

            var reopened = (MapViewModel)OpenMarkingPage(map.Id).ViewModel;
            var scene = reopened.GetViewModel<MapMarkingDetailViewModel>(PageViewType.MapMarking).ImageMapScene;
            Assert.Equal(dropped, scene.Items.Single().Location);
        }
    }
}
