using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Garvanex.D2D.Maps;

namespace Garvanex.D2D
{
    /// <summary>
    /// A map and its view: the scene point at the centre of the render target and the zoom over
    /// the whole map fitted in it. Blinking and highlighting last until their end time.
    /// </summary>
    public class SceneData : ISceneData
    {
        /// <summary>
        /// A blinking item is drawn for this long, then left out for as long.
        /// </summary>
        private static readonly TimeSpan BlinkPhase = TimeSpan.FromMilliseconds(500);

        private readonly Dictionary<MapItem, Effect> _effects = new Dictionary<MapItem, Effect>();

        public SceneData(MapData mapData)
        {
            MapData = mapData;
            RelativeZoom = 1;
            DpiScaleFactor = 1;
            BaseMatrix = Matrix.Identity;
            Center = mapData == null ? new Point() : CenterOf(mapData.Bounds);
        }

        /// <summary>
        /// A copy with copies of the map's items, for a renderer to draw while the map changes.
        /// </summary>
        private SceneData(SceneData other)
        {
            MapData = (MapData)other.MapData?.Clone();
            Center = other.Center;
            RelativeZoom = other.RelativeZoom;
            ClientSize = other.ClientSize;
            ClipRect = other.ClipRect;
            BaseMatrix = other.BaseMatrix;
            DpiScaleFactor = other.DpiScaleFactor;
            if (MapData != null)
            {
                List<MapItem> items = other.MapData.Items.ToList();
                for (int i = 0; i < items.Count; i++)
                {
                    if (other._effects.TryGetValue(items[i], out Effect effect))
                    {
                        _effects[MapData.Items[i]] = effect;
                    }
                }
            }
        }

        public MapData MapData { get; }

        /// <summary>
        /// The scene point at the centre of the render target.
        /// </summary>
        public Point Center { get; set; }

        /// <summary>
        /// 1: the whole map fits the render target; 2: half of it does.
        /// </summary>
        public double RelativeZoom { get; set; }

        /// <summary>
        /// The render target's size in pixels.
        /// </summary>
        public Size ClientSize { get; set; }

        public Rect ClipRect { get; set; }

        public Matrix BaseMatrix { get; set; }

        public double DpiScaleFactor { get; set; }

        /// <summary>
        /// Pixels per scene unit.
        /// </summary>
        public double Scale
        {
            get
            {
                Rect bounds = MapData?.Bounds ?? Rect.Empty;
                if (bounds.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0 || ClientSize.Width <= 0 || ClientSize.Height <= 0)
                {
                    return RelativeZoom;
                }

                return Math.Min(ClientSize.Width / bounds.Width, ClientSize.Height / bounds.Height) * RelativeZoom;
            }
        }

        /// <summary>
        /// The scene point at the render target's top left corner.
        /// </summary>
        public Point Origin => new Point(Center.X - ClientSize.Width / 2 / Scale, Center.Y - ClientSize.Height / 2 / Scale);

        public IEnumerable<MapItem> GetAllItems()
        {
            return MapData == null ? Enumerable.Empty<MapItem>() : MapData.GetAllItems();
        }

        public Point SceneToClient(Point scene)
        {
            Point origin = Origin;
            double scale = Scale;
            return BaseMatrix.Transform(new Point((scene.X - origin.X) * scale, (scene.Y - origin.Y) * scale));
        }

        public Point ClientToScene(Point client)
        {
            Matrix inverse = BaseMatrix;
            inverse.Invert();
            Point view = inverse.Transform(client);
            Point origin = Origin;
            double scale = Scale;
            return new Point(view.X / scale + origin.X, view.Y / scale + origin.Y);
        }

        /// <summary>
        /// Starts the item blinking or highlighted (Blink or Warn) from the time for the length.
        /// </summary>
        public void SetEffect(MapItem item, ItemStatuses status, TimeSpan start, TimeSpan length)
        {
            _effects.TryGetValue(item, out Effect effect);
            if (status == ItemStatuses.Blink)
            {
                effect.BlinkStart = start;
                effect.BlinkEnd = start + length;
            }
            else
            {
                effect.WarnEnd = start + length;
            }

            _effects[item] = effect;
            item.SetStatusFlag(status, true);
        }

        /// <summary>
        /// Ends the item's blinking or highlighting (Blink, Warn or both).
        /// </summary>
        public void ResetEffect(MapItem item, ItemStatuses statuses)
        {
            item.SetStatusFlag(statuses & (ItemStatuses.Blink | ItemStatuses.Warn), false);
            if ((item.Statuses & (ItemStatuses.Blink | ItemStatuses.Warn)) == 0)
            {
                _effects.Remove(item);
            }
        }

        public Scene GetScene(TimeSpan time)
        {
            var items = new List<SceneItem>();
            foreach (MapItem item in GetAllItems())
            {
                if ((item.Statuses & ItemStatuses.Hide) != 0)
                {
                    continue;
                }

                _effects.TryGetValue(item, out Effect effect);
                bool blinking = (item.Statuses & ItemStatuses.Blink) != 0 && time < effect.BlinkEnd;
                if (blinking && (time - effect.BlinkStart).Ticks / BlinkPhase.Ticks % 2 == 1)
                {
                    continue;
                }

                bool highlighted = (item.Statuses & ItemStatuses.Warn) != 0 && time < effect.WarnEnd;
                items.Add(new SceneItem(item, SceneToClient(item.GetCenterPoint()), (item.Statuses & ItemStatuses.Active) != 0, highlighted));
            }

            return new Scene(MapData, items);
        }

        public object Clone()
        {
            return new SceneData(this);
        }

        private static Point CenterOf(Rect bounds)
        {
            return bounds.IsEmpty ? new Point() : new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
        }

        private struct Effect
        {
            public TimeSpan BlinkStart;
            public TimeSpan BlinkEnd;
            public TimeSpan WarnEnd;
        }
    }
}
