using System;
using System.Windows;

namespace Garvanex.D2D.Maps.GeoMap
{
    /// <summary>
    /// Edits a geo map: the view shows the data's centre coordinate at its zoom.
    /// </summary>
    public class GeoMapMapEditorController : MapEditorController<GeoMapData>
    {
        private const int MaxZoomLevel = 19;

        public GeoMapMapEditorController()
        {
            OsmData = new OsmData();
            // The owner may read the data before it sets its own: until then it is a blank world.
            SetData(new BlankGeoMapData());
        }

        public OsmData OsmData { get; }

        public override double Scale => Data?.Scale ?? 1;

        public override Point Origin
        {
            get
            {
                if (Data == null)
                {
                    return new Point();
                }

                Point centre = Data.CenterCoordinate.ToPoint(Data.Bounds);
                return centre - new Vector(ClientSize.Width / 2 / Scale, ClientSize.Height / 2 / Scale);
            }
        }

        /// <summary>
        /// Goes back to the map's home position; the view stays where it is when there is none.
        /// </summary>
        public void Reset()
        {
            using (Lock())
            {
                GeoMapData data = Data;
                if (data?.HomePosition == null)
                {
                    return;
                }

                data.CenterCoordinate = data.HomePosition.Coordinate;
                data.ZoomLevel = data.HomePosition.Zoom;
                data.RelativeZoom = data.HomePosition.RelativeZoom > 0 ? data.HomePosition.RelativeZoom : 1;
            }

            RequestUpdate();
        }

        public override MapItem GetItemByHitPoint(Point client)
        {
            // The attribution sits in the lower right corner, above the items.
            Attribution attribution = Data?.Attribution;
            if (attribution != null
                && client.X >= ClientSize.Width - attribution.RealSize.Width && client.X <= ClientSize.Width
                && client.Y >= ClientSize.Height - attribution.RealSize.Height && client.Y <= ClientSize.Height)
            {
                return attribution;
            }

            return base.GetItemByHitPoint(client);
        }

        protected override void OnPan(Vector scene)
        {
            if (Data.LockPosition)
            {
                return;
            }

            Point centre = Data.CenterCoordinate.ToPoint(Data.Bounds) + scene;
            Data.CenterCoordinate = GeoCoordinate.FromPoint(centre, Data.Bounds);
        }

        protected override void OnZoom(int steps)
        {
            if (Data.LockPosition)
            {
                return;
            }

            Data.ZoomLevel = Math.Max(0, Math.Min(MaxZoomLevel, Data.ZoomLevel + steps));
        }

        private class BlankGeoMapData : GeoMapData
        {
            public BlankGeoMapData()
            {
            }

            private BlankGeoMapData(BlankGeoMapData other)
                : base(other)
            {
            }

            public override object Clone()
            {
                return new BlankGeoMapData(this);
            }
        }
    }
}
