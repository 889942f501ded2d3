/*
 * Turns pointer events from an attached UI source into view changes and item events on a shared
 * SceneData, which holds the map, centre, zoom and client size. All reads and writes of the scene
 * go through a reentrant monitor lock, while events and update requests are raised after the lock
 * is released. A button press records the point and any hit item. Moves then either track hover,
 * pan the view or wait for the drag threshold, and the release decides between a click and a
 * rectangle selection. View-changing setters and gestures end in OnViewChanged, which raises
 * RelativeViewPortChanged and then requests a redraw through Updated.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Forms;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// The map viewer's controller: a left drag on an item drags it out of the map, a left drag
    /// elsewhere pans, a right drag selects the items in its rectangle, the wheel zooms around the
    /// pointer.
    /// </summary>
    public class MapClientController : IMapClientController
    {
        /// <summary>
        /// How far (pixels) the pointer moves with a button down before it is a drag.
        /// </summary>
        private const int DragDistance = 4;

        /// <summary>
        /// Upper limit for RelativeZoom; the wheel, RelativeViewPort and Ptz all clamp to it.
        /// </summary>
        private const double MaxZoom = 64;

        private readonly object _lock = new object();
        private SceneData _data = new SceneData(null);
        private IUiEventSource _uiEventSource;
        /// <summary>
        /// MouseButtons.None means no gesture is in progress; MouseUp compares the released button
        /// against this.
        /// </summary>
        private MouseButtons _pressedButton;
        private System.Drawing.Point _downPoint;
        /// <summary>
        /// Previous pointer position during a drag, so each pan applies only the movement since the
        /// last event.
        /// </summary>
        private System.Drawing.Point _lastPoint;
        private MapItem _pressedItem;
        private MapItem _mouseOverItem;
        private bool _dragging;
        /// <summary>
        /// Guards RequestUpdate against re-entry from Updated's own handlers.
        /// </summary>
        private bool _raisingUpdated;

        public event EventHandler<MapItemEvenArgs> ItemClicked;

        public event EventHandler<MapItemEvenArgs> ItemDoubleClicked;

        public event EventHandler<MapItemEvenArgs> ItemMouseOver;

        public event EventHandler<MapItemEvenArgs> ItemDragged;

        public event EventHandler<MapItemGroupEvenArgs> ItemGroupSelected;

        public event EventHandler RelativeViewPortChanged;

        public event EventHandler Updated;

        public SceneData Data => _data;

        public IUiEventSource UiEventSource
        {
            get { return _uiEventSource; }
            set
            {
                // The old source is unhooked before the new one is hooked, so swapping sources
                // never leaves handlers attached twice.
                if (_uiEventSource != null)
                {
                    _uiEventSource.MouseDown -= UiEventSource_MouseDown;
                    _uiEventSource.MouseMove -= UiEventSource_MouseMove;
                    _uiEventSource.MouseUp -= UiEventSource_MouseUp;
                    _uiEventSource.MouseWheel -= UiEventSource_MouseWheel;
                    _uiEventSource.MouseLeave -= UiEventSource_MouseLeave;
                    _uiEventSource.Resize -= UiEventSource_Resize;
                }

                _uiEventSource = value;
                if (value != null)
                {
                    value.MouseDown += UiEventSource_MouseDown;
                    value.MouseMove += UiEventSource_MouseMove;
                    value.MouseUp += UiEventSource_MouseUp;
                    value.MouseWheel += UiEventSource_MouseWheel;
                    value.MouseLeave += UiEventSource_MouseLeave;
                    value.Resize += UiEventSource_Resize;
                    // Reads the new source's size at once instead of waiting for its first Resize.
                    UiEventSource_Resize(value, EventArgs.Empty);
                }
            }
        }

        public Rect RelativeViewPort
        {
            get
            {
                using (Lock())
                {
                    Rect bounds = Bounds;
                    Point origin = _data.Origin;
                    double scale = _data.Scale;
                    // Expresses the visible area as fractions of the map bounds. Example: bounds
                    // (0, 0, 1000, 500), origin (250, 125), scale 2, client 400x200 gives (0.25,
                    // 0.25, 0.2, 0.2).
                    return new Rect(
                        (origin.X - bounds.X) / bounds.Width,
                        (origin.Y - bounds.Y) / bounds.Height,
                        _data.ClientSize.Width / scale / bounds.Width,
                        _data.ClientSize.Height / scale / bounds.Height);
                }
            }
            set
            {
                // An empty or zero-size rectangle would divide by zero in the zoom below, so it is
                // ignored.
                if (value.IsEmpty || value.Width <= 0 || value.Height <= 0)
                {
                    return;
                }

                using (Lock())
                {
                    Rect bounds = Bounds;
                    _data.Center = new Point(bounds.X + (value.X + value.Width / 2) * bounds.Width, bounds.Y + (value.Y + value.Height / 2) * bounds.Height);
                    // The zoom fits the larger side of the rectangle: a width of 0.25 gives zoom
                    // 4, and 0.01 would give 100, which is capped at 64.
                    _data.RelativeZoom = Math.Min(MaxZoom, 1 / Math.Max(value.Width, value.Height));
                }

                OnViewChanged();
            }
        }

        public Size ClientSize
        {
            get { return _data.ClientSize; }
            set { _data.ClientSize = value; }
        }

        public Rect ClipRect
        {
            get { return _data.ClipRect; }
            set { _data.ClipRect = value; }
        }

        public PtzData Ptz
        {
            get
            {
                using (Lock())
                {
                    Rect bounds = Bounds;
                    // X and Y are the centre as fractions of the map bounds (0.5, 0.5 is the map's
                    // middle), followed by the relative zoom.
                    return new PtzData((_data.Center.X - bounds.X) / bounds.Width, (_data.Center.Y - bounds.Y) / bounds.Height, _data.RelativeZoom);
                }
            }
            set
            {
                using (Lock())
                {
                    Rect bounds = Bounds;
                    _data.Center = new Point(bounds.X + value.X * bounds.Width, bounds.Y + value.Y * bounds.Height);
                    // A zero or negative zoom falls back to 1 rather than being rejected.
                    _data.RelativeZoom = value.Zoom > 0 ? Math.Min(MaxZoom, value.Zoom) : 1;
                }

                OnViewChanged();
            }
        }

        /// <summary>
        /// The map's bounds, or a unit square while there is no map.
        /// </summary>
        private Rect Bounds
        {
            get
            {
                Rect bounds = _data.MapData?.Bounds ?? Rect.Empty;
                // The unit square keeps the fraction arithmetic in RelativeViewPort and Ptz from
                // dividing by zero when there is no map or its bounds are degenerate.
                return bounds.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0 ? new Rect(0, 0, 1, 1) : bounds;
            }
        }

        /// <summary>
        /// Holds the map for the caller until the result is disposed; the same thread may take it
        /// again.
        /// </summary>
        public IDisposable Lock()
        {
            Monitor.Enter(_lock);
            return new MapEditorController.Releaser(_lock);
        }

        public SceneData GetData()
        {
            using (Lock())
            {
                // The lock only covers the read; callers get the live SceneData, not a copy.
                return _data;
            }
        }

        /// <summary>
        /// Shows another map in the same view (centre, zoom, size and transform kept).
        /// </summary>
        public void SetData(MapData data)
        {
            using (Lock())
            {
                SceneData old = _data;
                _data = new SceneData(data)
                {
                    RelativeZoom = old.RelativeZoom,
                    ClientSize = old.ClientSize,
                    ClipRect = old.ClipRect,
                    BaseMatrix = old.BaseMatrix,
                    DpiScaleFactor = old.DpiScaleFactor,
                };
                // With no map before, the centre is left as the new SceneData sets it instead of
                // taking a centre that belonged to no map.
                if (old.MapData != null)
                {
                    _data.Center = old.Center;
                }

                // Both refer to items of the previous map, so they are dropped.
                _pressedItem = null;
                _mouseOverItem = null;
            }

            RequestUpdate();
        }

        public void Reset()
        {
            using (Lock())
            {
                Rect bounds = Bounds;
                _data.Center = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
                _data.RelativeZoom = 1;
            }

            OnViewChanged();
        }

        /// <summary>
        /// Raises Updated; a request made while Updated's handlers run is part of that update.
        /// </summary>
        public void RequestUpdate()
        {
            // A request made while Updated is already being raised returns at once instead of
            // raising it again.
            if (_raisingUpdated)
            {
                return;
            }

            _raisingUpdated = true;
            try
            {
                Updated?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                _raisingUpdated = false;
            }
        }

        public MapItem GetItemsByHitPoint(double x, double y)
        {
            using (Lock())
            {
                // A DPI factor of zero or less counts as 1.
                double radius = MapEditorController.IconRadius * (_data.DpiScaleFactor > 0 ? _data.DpiScaleFactor : 1);
                // Searched from the end of GetAllItems, so where icons overlap, the item listed
                // last wins. The hit area is a square of half-side radius around the item's centre
                // in client pixels, and hidden items are skipped.
                return _data.GetAllItems().Reverse().FirstOrDefault(item =>
                {
                    if ((item.Statuses & ItemStatuses.Hide) != 0)
                    {
                        return false;
                    }

                    Point p = _data.SceneToClient(item.GetCenterPoint());
                    return Math.Abs(p.X - x) <= radius && Math.Abs(p.Y - y) <= radius;
                });
            }
        }

        public void SetActiveItems(IList<MapItem> items)
        {
            using (Lock())
            {
                foreach (MapItem item in _data.GetAllItems())
                {
                    // Every item's Active flag is set or cleared, so items left out of the list
                    // lose it.
                    item.SetStatusFlag(ItemStatuses.Active, items.Contains(item));
                }
            }
        }

        public void BringIntoView(MapItem item)
        {
            bool moved = false;
            using (Lock())
            {
                Point p = _data.SceneToClient(item.GetCenterPoint());
                // Recentres only when the item's centre lies outside the client area, so an item
                // already in view does not move the view.
                if (p.X < 0 || p.Y < 0 || p.X > _data.ClientSize.Width || p.Y > _data.ClientSize.Height)
                {
                    _data.Center = item.GetCenterPoint();
                    moved = true;
                }
            }

            if (moved)
            {
                OnViewChanged();
            }
        }

        public void BlinkItem(MapItem item, double milliseconds)
        {
            using (Lock())
            {
                // The effect starts at Now and lasts the given number of milliseconds.
                _data.SetEffect(item, ItemStatuses.Blink, Now, TimeSpan.FromMilliseconds(milliseconds));
            }
        }

        public void HighlightItem(MapItem item, double milliseconds)
        {
            using (Lock())
            {
                _data.SetEffect(item, ItemStatuses.Warn, Now, TimeSpan.FromMilliseconds(milliseconds));
            }
        }

        public void ResetBlink(MapItem item)
        {
            using (Lock())
            {
                _data.ResetEffect(item, ItemStatuses.Blink);
            }
        }

        public void ResetWarn(MapItem item)
        {
            using (Lock())
            {
                _data.ResetEffect(item, ItemStatuses.Warn);
            }
        }

        public void ResetItem(MapItem item)
        {
            using (Lock())
            {
                _data.ResetEffect(item, ItemStatuses.Blink | ItemStatuses.Warn);
            }
        }

        public void ResetItems()
        {
            using (Lock())
            {
                foreach (MapItem item in _data.GetAllItems())
                {
                    _data.ResetEffect(item, ItemStatuses.Blink | ItemStatuses.Warn);
                }
            }
        }

        public void Dispose()
        {
            // Setting the source to null unhooks all the handlers.
            UiEventSource = null;
        }

        /// <summary>
        /// The time effects are measured in: the Stopwatch's ticks, as the host draws frames at.
        /// </summary>
        private static TimeSpan Now => new TimeSpan(Stopwatch.GetTimestamp());

        private void OnViewChanged()
        {
            RelativeViewPortChanged?.Invoke(this, EventArgs.Empty);
            RequestUpdate();
        }

        private void UiEventSource_MouseDown(object sender, HandledMouseEventArgs e)
        {
            // Other buttons leave the current gesture untouched.
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
            {
                return;
            }

            _pressedButton = e.Button;
            _downPoint = e.Location;
            _lastPoint = e.Location;
            _dragging = false;
            // Only a left press looks for an item, so a right drag never drags an item and always
            // ends in a rectangle selection.
            _pressedItem = e.Button == MouseButtons.Left ? GetItemsByHitPoint(e.X, e.Y) : null;
            if (e.Clicks == 2 && _pressedItem != null)
            {
                ItemDoubleClicked?.Invoke(this, new MapItemEvenArgs(_pressedItem, _data));
                // Ending the gesture here makes MouseUp ignore the release and MouseMove treat the
                // pointer as hovering, so a double click raises no click or drag.
                _pressedButton = MouseButtons.None;
            }

            e.Handled = true;
        }

        private void UiEventSource_MouseMove(object sender, HandledMouseEventArgs e)
        {
            // With no button held, only hover is tracked; ItemMouseOver fires on each change,
            // including to null when the pointer leaves all items.
            if (_pressedButton == MouseButtons.None)
            {
                MapItem item = GetItemsByHitPoint(e.X, e.Y);
                if (item != _mouseOverItem)
                {
                    _mouseOverItem = item;
                    ItemMouseOver?.Invoke(this, new MapItemEvenArgs(item, _data));
                }

                return;
            }

            // The threshold is the sum of horizontal and vertical movement: 3 px right and 1 px
            // down gives 4, which starts a drag. ItemDragged is raised once, when the drag starts.
            if (!_dragging && Math.Abs(e.X - _downPoint.X) + Math.Abs(e.Y - _downPoint.Y) >= DragDistance)
            {
                _dragging = true;
                if (_pressedItem != null)
                {
                    ItemDragged?.Invoke(this, new MapItemEvenArgs(_pressedItem, _data));
                }
            }

            // Only a left drag that began off every item pans; a right drag just waits for the
            // release.
            if (_dragging && _pressedButton == MouseButtons.Left && _pressedItem == null)
            {
                using (Lock())
                {
                    double scale = _data.Scale;
                    // The centre moves against the pointer by the distance divided by the scale:
                    // at scale 2, a 10 px move to the right shifts the centre 5 scene units left.
                    _data.Center = new Point(_data.Center.X - (e.X - _lastPoint.X) / scale, _data.Center.Y - (e.Y - _lastPoint.Y) / scale);
                }

                OnViewChanged();
            }

            _lastPoint = e.Location;
        }

        private void UiEventSource_MouseUp(object sender, HandledMouseEventArgs e)
        {
            if (e.Button != _pressedButton)
            {
                return;
            }

            _pressedButton = MouseButtons.None;
            // A release without a drag on an item is a click. A right drag selects; a left drag
            // has already raised ItemDragged or panned, so its release does nothing more.
            if (!_dragging && _pressedItem != null)
            {
                ItemClicked?.Invoke(this, new MapItemEvenArgs(_pressedItem, _data));
            }
            else if (_dragging && e.Button == MouseButtons.Right)
            {
                // Rect built from two corners accepts a drag in any direction.
                SelectItemsIn(new Rect(new Point(_downPoint.X, _downPoint.Y), new Point(e.X, e.Y)));
            }

            _pressedItem = null;
            _dragging = false;
        }

        private void UiEventSource_MouseWheel(object sender, HandledMouseEventArgs e)
        {
            using (Lock())
            {
                var client = new Point(e.X, e.Y);
                Point before = _data.ClientToScene(client);
                // Each 120-unit notch multiplies the zoom by 1.25, clamped to 1..64. Example: zoom
                // 1, one notch up gives 1.25; one notch down gives 0.8, which becomes 1.
                _data.RelativeZoom = Math.Max(1, Math.Min(MaxZoom, _data.RelativeZoom * Math.Pow(1.25, e.Delta / 120.0)));
                Point after = _data.ClientToScene(client);
                // Shifting the centre by the scene point's movement keeps the point under the
                // pointer fixed while zooming.
                _data.Center = _data.Center + (before - after);
            }

            OnViewChanged();
        }

        /// <summary>
        /// The view takes the control's size until a renderer reports its target's.
        /// </summary>
        private void UiEventSource_Resize(object sender, EventArgs e)
        {
            System.Drawing.Size size = _uiEventSource.ClientSize;
            // A zero size, as when the control is minimised, leaves the last size in place.
            if (size.Width > 0 && size.Height > 0)
            {
                using (Lock())
                {
                    _data.ClientSize = new Size(size.Width, size.Height);
                }

                RequestUpdate();
            }
        }

        private void UiEventSource_MouseLeave(object sender, EventArgs e)
        {
            // The event fires only if something was hovered, so repeated leaves raise it once.
            if (_mouseOverItem != null)
            {
                _mouseOverItem = null;
                ItemMouseOver?.Invoke(this, new MapItemEvenArgs(null, _data));
            }
        }

        private void SelectItemsIn(Rect client)
        {
            List<MapItem> items;
            using (Lock())
            {
                // An item counts as inside when its centre's client point lies in the rectangle;
                // hidden items are left out.
                items = _data.GetAllItems()
                    .Where(x => (x.Statuses & ItemStatuses.Hide) == 0 && client.Contains(_data.SceneToClient(x.GetCenterPoint())))
                    .ToList();
            }

            // An empty rectangle raises nothing.
            if (items.Count > 0)
            {
                ItemGroupSelected?.Invoke(this, new MapItemGroupEvenArgs(items, _data));
            }
        }
    }
}
