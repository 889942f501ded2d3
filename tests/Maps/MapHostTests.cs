using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CentralServer;
using Clt;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.Data;
using Garvanex.Infrastructure.Serialization;
using Garvanex.Maps;
using Garvanex.Maps.ImageMap;
using Garvanex.Tests.Shell;
using ViewPortRendering;
using Xunit;
using MapItem = CentralServer.MapItem;
using WPoint = System.Windows.Point;

namespace Garvanex.Tests.Maps
{
    /// <summary>
    /// The map viewer core: a map host loads a stored map through the map loader, shows it in a
    /// control of a size, and finds, converts and moves its items.
    /// </summary>
    public class MapHostTests : StandInSessionTest
    {
        private Map StoreImageMap(params MapItem[] items)
        {
            // The map is 200 x 100 units; the item positions and the control sizes below are set
            // against this size.
            var map = Add(new Map { Title = "Floor 1", UIData = new CsMapUiData { Size = new SizeF(200, 100), RelativeImageSize = new SizeF(1, 1) }.SerializeXml() });
            foreach (MapItem item in items)
            {
                // The map is stored first so it has an Id that each item can point to as its
                // owner.
                item.ResourceId = map.Id;
                Add(item);
            }

            return map;
        }

        private static MapItem Item(MapItemType type, int linkedResourceId, double x, double y)
        {
            return new MapItem { Type = (int)type, LinkedResourceId = linkedResourceId, UIData = new MapItemUiData { X = x, Y = y }.SerializeXml() };
        }

        private MapHost OpenHost(Resource map, ResourceType type, System.Drawing.Size controlSize)
        {
            // Do with the identity hands back the admin session itself, which the map loader reads
            // the stored map through.
            AdminSession adminSession = Session.DataManager.Do(x => x);
            var host = new MapHost(new ManagedViewPortRender(new System.Windows.Size(controlSize.Width, controlSize.Height)), new MapLoader(adminSession, map.Id), type);
            host.UiEventSource = new ControlInput(controlSize);
            return host;
        }

        private static string TitleAt(MapHost host, double x, double y)
        {
            // The cast names the viewer's MapItem because the alias MapItem here is the server's.
            // A miss yields null, not an exception.
            return ((Garvanex.D2D.Maps.MapItem)host.GetLinkedResourceByHitPoint(new WPoint(x, y)))?.Title;
        }

        [Fact]
        public void AnItemLinkedToAMissingResourceGetsANumberedTitleAndTheRestOfTheMapStillLoads()
        {
            // Four items: one linked to a stored device, two linked to ids that were never stored,
            // and a zone with no link.
            var device = Add(new Device { Title = "Gate camera" });
            var map = StoreImageMap(
                Item(MapItemType.Camera, device.Id, 20, 20),
                Item(MapItemType.Camera, 9001, 60, 20),
                Item(MapItemType.MAP_LINK, 9002, 100, 20),
                Item(MapItemType.ZONE, 0, 140, 20));

            using (MapHost host = OpenHost(map, ResourceType.ImageMap, new System.Drawing.Size(200, 100)))
            {
                Assert.Equal("Gate camera", TitleAt(host, 20, 20));
                Assert.Equal("Camera 2", TitleAt(host, 60, 20));
                Assert.Equal("Map at 1 9002", TitleAt(host, 100, 20));
                Assert.Equal("Zone at 1", TitleAt(host, 140, 20));
                Assert.Equal(device.Id, host.GetLinkedResourceByHitPoint(new WPoint(20, 20)).LinkedResource.Id);
                // The item with a missing resource is still hit, but it carries no resource.
                Assert.Null(host.GetLinkedResourceByHitPoint(new WPoint(60, 20)).LinkedResource);
            }
        }

        [Fact]
        public void ItemsAreHitWithinTheirIconAtTheirPlaceInTheViewAndEmptySpaceHitsNothing()
        {
            var device = Add(new Device { Title = "Gate camera" });
            var map = StoreImageMap(Item(MapItemType.Camera, device.Id, 50, 25), Item(MapItemType.Camera, 0, 150, 75));

            // A 400 x 200 control shows the 200 x 100 map at twice its size.
            using (MapHost host = OpenHost(map, ResourceType.ImageMap, new System.Drawing.Size(400, 200)))
            {
                // The camera at (50, 25) is drawn at (100, 50). A point exactly IconRadius to the
                // right still hits it, and one pixel further misses, so the icon's edge counts as
                // inside.
                Assert.Equal("Gate camera", TitleAt(host, 100 + MapEditorController.IconRadius, 50));
                Assert.Null(host.GetLinkedResourceByHitPoint(new WPoint(100 + MapEditorController.IconRadius + 1, 50)));
                Assert.Null(host.GetLinkedResourceByHitPoint(new WPoint(5, 190)));

                // The map's lower right quarter fills the control: the second camera is at its
                // centre, the first out of view.
                host.RelativeViewPort = new System.Windows.Rect(0.5, 0.5, 0.5, 0.5);
                // The second camera is at (150, 75), which is (0.75, 0.75) of the map. In the
                // viewport starting at 0.5 it sits halfway across, so on the 400 x 200 control it
                // is at (200, 100). The first camera, at 0.25, falls outside.
                Assert.Equal("Camera 2", TitleAt(host, 200, 100));
                Assert.Null(host.GetLinkedResourceByHitPoint(new WPoint(100, 50)));

                // An item hidden by the visible-item filter is not hit.
                host.SetVisibleItems(new[] { device.Id });
                Assert.Null(host.GetLinkedResourceByHitPoint(new WPoint(200, 100)));
            }
        }

        [Fact]
        public void AClickOnAnItemReportsItsServerItemResourceAndPlaceInTheControl()
        {
            var device = Add(new Device { Title = "Gate camera" });
            var map = StoreImageMap(Item(MapItemType.Camera, device.Id, 50, 25));

            using (MapHost host = OpenHost(map, ResourceType.ImageMap, new System.Drawing.Size(400, 200)))
            {
                var clicked = new List<MapItemData>();
                host.ObjectClicked += (sender, e) => clicked.Add(e.MapItemData);
                var input = (ControlInput)host.UiEventSource;
                // The first click is a few pixels from the camera drawn at (100, 50), inside its
                // icon. The second is on empty map and must raise nothing.
                input.Click(103, 48);
                input.Click(300, 150);

                MapItemData data = Assert.Single(clicked);
                Assert.Equal(device.Id, data.LinkedResource.Id);
                Assert.Equal(device.Id, ((MapItem)data.Source).LinkedResourceId);
                // The reported location is the item's place in the control, not the point clicked.
                Assert.Equal(new WPoint(100, 50), data.ItemLocation);
            }
        }

        [Fact]
        public void AGpsPositionMovesATrackableCameraToItsPlaceOnTheGeoMap()
        {
            var device = Add(new Device { Title = "Patrol car" });
            var map = Add(new GeoMap { Title = "City" });
            Add(new MapItem { ResourceId = map.Id, Type = (int)MapItemType.Camera, LinkedResourceId = device.Id, Trackable = true });
            // Only the trackable item follows GPS; the second item is there to show the update
            // goes only to the item linked to the reported device.
            Add(new MapItem { ResourceId = map.Id, Type = (int)MapItemType.Camera, LinkedResourceId = 0, Trackable = false });

            // The 512 x 512 control shows the whole world: longitude 0, latitude 0 at its centre.
            using (MapHost host = OpenHost(map, ResourceType.GeoMap, new System.Drawing.Size(512, 512)))
            {
                var position = new GeoPositionData { Flags = GeoPositionFlags.Location, Longtitude = 90, Latitude = 0 };
                ((IManagedMapStatusHandler)host).OnGeoPositionUpdated(new GeoPositionUpdatingEventArgs(device.Id, position));
                // Longitude 90 is a quarter of 360 east of the centre: 256 + 512 × 90 / 360 = 384.
                Assert.Equal("Patrol car", TitleAt(host, 384, 256));

                // North of the equator is up the map, by the Mercator projection: latitude 66.51
                // degrees is a quarter of the world's height above the centre.
                position = new GeoPositionData { Flags = GeoPositionFlags.Location, Longtitude = 0, Latitude = 66.51326 };
                ((IManagedMapStatusHandler)host).OnGeoPositionUpdated(new GeoPositionUpdatingEventArgs(device.Id, position));
                // In Mercator, y = ln(tan(45° + lat / 2)), and for 66.51326° this is about π/2.
                // The world spans 2π over 512 pixels, so that is 128 pixels above the centre: 256
                // − 128 = 128.
                Assert.Equal("Patrol car", TitleAt(host, 256, 128));
                // The camera has moved, so its earlier place is now empty.
                Assert.Null(host.GetLinkedResourceByHitPoint(new WPoint(384, 256)));

                // Converts the point back from the unit rectangle: (0.5, 0.25) gives latitude
                // 66.51326 to 4 places and longitude 0.
                GeoCoordinate back = GeoCoordinate.FromPoint(new WPoint(0.5, 0.25), new System.Windows.Rect(0, 0, 1, 1));
                Assert.Equal(66.51326, back.Latitude, 4);
                Assert.Equal(0, back.Longitude, 6);
            }
        }

        /// <summary>
        /// The input of a control of a size, at the screen's own scale; the test clicks in it.
        /// </summary>
        private class ControlInput : IUiEventSource
        {
            /// <summary>
            /// The host reads ClientSize to size the view, and DpiScale 1 keeps control pixels and
            /// view units equal.
            /// </summary>
            public ControlInput(System.Drawing.Size size)
            {
                ClientSize = size;
            }

            public event EventHandler<KeyEventArgs> KeyDown;

            public event EventHandler<HandledMouseEventArgs> MouseDown;

            public event EventHandler MouseLeave;

            public event EventHandler<HandledMouseEventArgs> MouseMove;

            public event EventHandler<HandledMouseEventArgs> MouseUp;

            public event EventHandler<HandledMouseEventArgs> MouseWheel;

            public event EventHandler Resize;

            public bool IsMouseCaptureEnabled { get; set; }

            public double DpiScaleX => 1;

            public double DpiScaleY => 1;

            public System.Drawing.Size ClientSize { get; }

            public bool CaptureMouse()
            {
                return true;
            }

            public void ReleaseCapture()
            {
            }

            /// <summary>
            /// A press and a release at the same point with no move in between, so the host takes
            /// it as a click.
            /// </summary>
            public void Click(int x, int y)
            {
                MouseDown?.Invoke(this, new HandledMouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                MouseUp?.Invoke(this, new HandledMouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }
        }

        [Fact]
        public void AMapLoadedTwiceHasTheSameBackgroundColour()
        {
            var map = StoreImageMap();
            var first = new ClientImageImageMapData();
            var second = new ClientImageImageMapData();
            Assert.True(first.Initialize(map));
            Assert.True(second.Initialize(map));
            // The background colour must be the same on every load of the same stored map.
            Assert.Equal(first.Background.Color, second.Background.Color);
        }
    }
}
