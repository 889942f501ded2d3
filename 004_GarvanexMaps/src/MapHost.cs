/*
 * Hosts an interactive map inside a native viewport renderer. Configuration and status updates
 * arrive from the loader, which builds map data, applies device statuses to items and sets
 * selection and visibility flags. A worker thread wakes on an auto-reset event, pushes the latest
 * size, clip, transform and DPI into the controller, clones the scene data and asks the renderer
 * to draw. The render callbacks swap in that snapshot and draw it. Map and controller state is
 * guarded by the controller lock and render-side fields by _renderLock; where both are held, the
 * controller lock is taken first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using Clt;
using Clt.DomainResources;
using Clt.Helpers;
using CentralServer;
using Garvanex.D2D;
using Garvanex.D2D.Maps.GeoMap;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Ui;
using ViewPortRendering;
using ColorD2D = SharpDX.Color;
using Color4D2D = SharpDX.Color4;
using DwFactory = SharpDX.DirectWrite.Factory;
using Matrix3x2D2D = SharpDX.Matrix3x2;
using Rect2 = System.Windows.Rect;
using RenderTarget2D2D = SharpDX.Direct2D1.RenderTarget;
using Map = CentralServer.Map;
using MapItem = Garvanex.D2D.Maps.MapItem;
using Indicator = Garvanex.D2D.Maps.Indicator;

namespace Garvanex.Maps
{
    [UsedImplicitly]
    public partial class MapHost : IDisposable, IManagedMapStatusHandler, IManagedViewPortRenderHandler
    {
        #region Fields

        /// <summary>
        /// Colours keyed by id, rebuilt from the access-control and indicator statuses on every
        /// configuration update. Cameras, zones and access-control icons look them up through
        /// LinkedResourceId2.
        /// </summary>
        private readonly IDictionary<Int32, Status> _statuses;
        private readonly IDictionary<Int32, ChannelStatus> _channelStatuses;
        private readonly IDictionary<Int32, AccessControlItemStatusValue> _accessControlItemStatuses;
        /// <summary>
        /// Wake-up signal for InternalWorker. Several Set calls made before the worker waits again
        /// collapse into a single pass, so each pass must read the newest state rather than assume
        /// one change per signal.
        /// </summary>
        private readonly AutoResetEvent _event;
        private readonly IMapDataFactory _factory;
        private readonly IDictionary<Int32, IndicatorStatus> _indicatorStatuses;
        private readonly MapLoader _loader;
        private readonly IFactory _mapClientFactory;
        private readonly ManagedViewPortRender _render;
        private readonly RenderParameters _renderParameters;
        /// <summary>
        /// Guards the render-side fields: the scene snapshots, render size, clip, transform, the
        /// _rendering flag and MapResources.
        /// </summary>
        private readonly Object _renderLock;
        private readonly ResourceType _resourceType;
        private readonly Thread _thread;
        /// <summary>
        /// Kept from the last map load and turned into a by-name dictionary each time render
        /// resources are created.
        /// </summary>
        private IList<BinaryData> _binaryDatas;
        /// <summary>
        /// Holds whatever MapHostHelpers.GetDisposable returned for the arguments that loaded the
        /// current map. It is released when the next map arrives or when the host is disposed.
        /// </summary>
        private IDisposable _disposableArgs;
        private Double _dpiScaleFactor;
        /// <summary>
        /// Volatile because InternalWorker reads it outside any lock between its waits and lock
        /// sections.
        /// </summary>
        private volatile Boolean _isDisposed;
        /// <summary>
        /// When true, the worker sets the scene DPI factor to 1 instead of _dpiScaleFactor.
        /// </summary>
        private Boolean _isTiledScreen;
        /// <summary>
        /// False until the first LoadMap. Until then UpdateScene and the worker do nothing, and PTZ
        /// values are parked in _ptz.
        /// </summary>
        private Boolean _loaded;
        /// <summary>
        /// Cleared while a configuration update is being applied, so OnRender returns false instead
        /// of drawing items that are half updated.
        /// </summary>
        private Boolean _rendering;
        private Boolean _showOnlySelected;
        private IUiEventSource _uiEventSource;
        /// <summary>
        /// Null means every linked item is visible. Otherwise only items whose LinkedResourceId is
        /// in the set are visible.
        /// </summary>
        private HashSet<Int32> _visibleIds;
        /// <summary>
        /// Snapshot currently being drawn. OnPreRender moves it here from _sceneData.
        /// </summary>
        private ISceneData _renderSceneData;
        private Int32? _selectedId;
        /// <summary>
        /// Newest snapshot waiting for the renderer. OnPreRender consumes it and sets it back to
        /// null.
        /// </summary>
        private ISceneData _sceneData;
        /// <summary>
        /// The last render size, clip rectangle and transform seen by OnRender. A change in any of
        /// them wakes the worker to rebuild the scene.
        /// </summary>
        private Size _renderSize;
        private Rect2 _clipRect;
        private Matrix3x2D2D _renderTransform;
        /// <summary>
        /// Set after the first successful draw. Before that, a change in geometry skips drawing
        /// until a matching snapshot exists.
        /// </summary>
        private Boolean _drawn;
        /// <summary>
        /// Pan, tilt and zoom requested before a map is loaded. LoadMap applies it and then clears
        /// it.
        /// </summary>
        private PtzData? _ptz;

        #endregion

        #region Constructors

        /// <summary>
        /// Registers as status handler before asking the loader for configuration, so updates that
        /// follow the request find this host registered. The worker thread starts last, after both
        /// handlers are attached.
        /// </summary>
        [UsedImplicitly]
        public MapHost(ManagedViewPortRender render, MapLoader loader, ResourceType resourceType)
            : this(resourceType)
        {
            _loader = loader;
            _render = render;
            _loader.AddStatusHandler(this);
            _loader.UpdateConfiguration();
            _render.SetManagedViewPortRenderHandler(this);
            // Threads are foreground by default, so this loop keeps the process alive until
            // Dispose sets _isDisposed and signals _event.
            _thread = new Thread(InternalWorker);
            _thread.Start();
        }

        #endregion

        #region Properties

        [UsedImplicitly]
        public Point Center => Controller.GetData().Center;

        [UsedImplicitly]
        public Double DpiScaleFactor
        {
            get
            {
                using (Controller.Lock())
                {
                    return _dpiScaleFactor;
                }
            }
            set
            {
                using (Controller.Lock())
                {
                    _dpiScaleFactor = value;
                    // The worker copies the new factor into Controller.Data on its next pass,
                    // unless the screen is tiled.
                    Controller.RequestUpdate();
                }
            }
        }

        public Boolean IsDisposed
        {
            get
            {
                using (Controller.Lock())
                {
                    return _isDisposed;
                }
            }
        }

        [UsedImplicitly]
        public Rect RelativeViewPort
        {
            get
            {
                // The controller's rectangle uses Single fields; it is widened to a WPF Rect here,
                // and the setter narrows back, so 0.1234567891 is stored as about 0.12345679.
                var r = Controller.RelativeViewPort;
                return new Rect(new Point(r.X, r.Y), new Size(r.Width, r.Height));
            }
            set
            {
                var rect = new Rect((Single) value.X, (Single) value.Y, (Single) value.Width, (Single) value.Height);
                Controller.RelativeViewPort = rect;
            }
        }

        [UsedImplicitly]
        public Boolean ShowOnlySelected
        {
            get
            {
                using (Controller.Lock())
                {
                    return _showOnlySelected;
                }
            }
            set
            {
                using (Controller.Lock())
                {
                    // An unchanged value returns early, which avoids re-running selection and
                    // BringIntoView.
                    if (_showOnlySelected == value)
                        return;

                    _showOnlySelected = value;
                    // Order matters. UpdateSelection hides every unselected item when the flag is
                    // on. UpdateVisibility returns early in that case, so only when the flag is
                    // turned off does it restore Hide flags from _visibleIds.
                    UpdateSelection();
                    UpdateVisibility();
                    Controller.RequestUpdate();
                }
            }
        }

        [UsedImplicitly]
        public IUiEventSource UiEventSource
        {
            get => _uiEventSource;
            set
            {
                using (Controller.Lock())
                {
                    _uiEventSource = value;

                    if (Controller != null)
                        Controller.UiEventSource = value;

                    // The vertical DPI scale is taken as the single scale factor; TransformPoint
                    // and TransformClientPoint still use separate X and Y scales.
                    if (value != null)
                        _dpiScaleFactor = value.DpiScaleY;

                    Controller.RequestUpdate();
                }
            }
        }

        [UsedImplicitly]
        public Double Zoom => Controller.GetData().RelativeZoom;

        internal IMapClientController Controller { get; }

        internal MapResources MapResources { get; private set; }

        internal ISceneRenderer Renderer { get; }

        #endregion

        #region Public Methods and Operators

        public void Dispose()
        {
            using (Controller.Lock())
            {
                // Repeated calls return here, so disposal runs once.
                if (_isDisposed)
                    return;

                // The flag is set before the signal, so the woken worker sees it and leaves its
                // loop.
                _isDisposed = true;
                _event.Set();

                // Taking the render lock waits out any OnRender in progress before the resources
                // it uses are deleted.
                lock (_renderLock)
                {
                    _rendering = false;

                    if (_renderParameters.OsmData != null)
                        _renderParameters.OsmData.Updated -= OsmData_Updated;

                    DeleteResources();
                }

                // The host owns the loader and the viewport render: each is detached from this
                // host and then disposed by the using block.
                using (_loader)
                {
                    _loader.RemoveStatusHandler(this);
                }

                using (_render)
                {
                    _render.SetManagedViewPortRenderHandler(null);
                }

                // Controller subscriptions are removed before the controller itself is disposed.
                Controller.ItemClicked -= _controller_ItemClicked;
                Controller.ItemDoubleClicked -= _controller_ItemDoubleClicked;
                Controller.ItemMouseOver -= _controller_ItemMouseOver;
                Controller.ItemDragged -= _controller_ItemDragged;
                Controller.RelativeViewPortChanged -= _controller_RelativeViewPortChanged;
                Controller.Updated -= Controller_Updated;
                Controller.ItemGroupSelected -= ControllerItemGroupSelected;
                Controller.Dispose();
                _disposableArgs?.Dispose();
                _event.Dispose();
            }
        }

        [UsedImplicitly]
        public void Blink(Int32 linkedResourceId, Double milliseconds)
        {
            using (Controller.Lock())
            {
                if (_isDisposed)
                    return;

                CheckDisposed();

                // A zero or negative duration is ignored. An id of 0 produces no items, yet an
                // update is still requested.
                if (milliseconds <= 0)
                    return;

                var mapItems = GetMapItemByLinkedResourceId(linkedResourceId);

                foreach (var item in mapItems)
                {
                    Controller.BlinkItem(item, milliseconds);
                }

                Controller.RequestUpdate();
            }
        }

        public void DeinitializeRendering()
        {
            using (Controller.Lock())
            {
                lock (_renderLock)
                {
                    if (_isDisposed)
                        return;

                    DeleteResources();
                }
            }
        }

        [UsedImplicitly]
        public ICsMapItem GetLinkedResourceByHitPoint(Point point)
        {
            using (Controller.Lock())
            {
                if (_isDisposed)
                    return null;

                CheckDisposed();

                // Empty space hits no item.
                var mapItem = Controller.GetItemsByHitPoint(point.X, point.Y);
                // A clone is returned, so the caller cannot change the item the map draws. The
                // result is null when the hit item is not an ICsMapItem.
                return mapItem?.Clone() as ICsMapItem;
            }
        }

        [UsedImplicitly]
        public void Highlight(Int32 linkedResourceId, Double milliseconds)
        {
            using (Controller.Lock())
            {
                if (_isDisposed)
                    return;

                CheckDisposed();

                if (milliseconds <= 0)
                    return;

                var mapItems = GetMapItemByLinkedResourceId(linkedResourceId);

                foreach (var item in mapItems)
                {
                    Controller.HighlightItem(item, milliseconds);
                }

                Controller.RequestUpdate();
            }
        }

        public void InitializeRendering(RenderTarget2D2D renderTarget, DwFactory directWriteFactory)
        {
            using (Controller.Lock())
            {
                lock (_renderLock)
                {
                    if (_isDisposed)
                        return;

                    CheckDisposed();
                    InitializeResources(renderTarget, directWriteFactory);
                }
            }
        }

        #endregion

        #region Events

        public event EventHandler<MapResourcesEventArgs> InitializingResources;

        [UsedImplicitly]
        public event EventHandler<MapDataEventArgs> ObjectClicked;

        [UsedImplicitly]
        public event EventHandler<MapDataEventArgs> ObjectDoubleClicked;

        [UsedImplicitly]
        public event EventHandler<MapDataEventArgs> ObjectDragged;

        [UsedImplicitly]
        public event EventHandler<MapDataEventArgs> ObjectMouseOver;

        [UsedImplicitly]
        public event EventHandler<MapSelectionEventArgs> ObjectsSelected;

        [UsedImplicitly]
        public event EventHandler RelativeViewPortChanged;

        [UsedImplicitly]
        public void ResetBlink(Int32 linkedResourceId)
        {
            using (Controller.Lock())
            {
                if (_isDisposed)
                    return;

                CheckDisposed();
                var mapItems = GetMapItemByLinkedResourceId(linkedResourceId);

                foreach (var item in mapItems)
                {
                    Controller.ResetBlink(item);
                }

                Controller.RequestUpdate();
            }
        }

        [UsedImplicitly]
        public void ResetHighlight(Int32 linkedResourceId)
        {
            using (Controller.Lock())
            {
                if (_isDisposed)
                    return;

                CheckDisposed();
                var mapItems = GetMapItemByLinkedResourceId(linkedResourceId);

                foreach (var item in mapItems)
                {
                    // Highlighting is cleared through the controller's warn reset.
                    Controller.ResetWarn(item);
                }

                Controller.RequestUpdate();
            }
        }

        [UsedImplicitly]
        public void ResetItem(Int32 linkedResourceId)
        {
            using (Controller.Lock())
            {
                if (_isDisposed)
                    return;

                CheckDisposed();
                var mapItems = GetMapItemByLinkedResourceId(linkedResourceId);

                foreach (var item in mapItems)
                {
                    Controller.ResetItem(item);
                }

                Controller.RequestUpdate();
            }
        }

        [UsedImplicitly]
        public void ResetItems()
        {
            using (Controller.Lock())
            {
                if (_isDisposed)
                    return;

                CheckDisposed();
                Controller.ResetItems();
                Controller.RequestUpdate();
            }
        }

        [UsedImplicitly]
        public void SelectItem(Int32? id)
        {
            using (Controller.Lock())
            {
                // Null clears the selection. A non-null id selects every item linked to it and
                // brings the first one into view.
                _selectedId = id;
                UpdateSelection();
            }
        }

        [UsedImplicitly]
        public void SetVisibleItems(IList<Int32> ids)
        {
            using (Controller.Lock())
            {
                // The ids are copied into a set for constant-time lookups, and duplicates
                // collapse. While ShowOnlySelected is on, the set is stored but only applied once
                // that flag is turned off.
                _visibleIds = ids == null
                    ? null
                    : new HashSet<Int32>(ids);

                UpdateVisibility();
            }
        }

        #endregion

        #region Methods

        protected virtual void OnInitializingResources(MapResourcesEventArgs e)
        {
            InitializingResources?.Invoke(this, e);
        }

        protected virtual void OnObjectClicked(MapDataEventArgs e)
        {
            ObjectClicked?.Invoke(this, e);
        }

        protected virtual void OnObjectDoubleClicked(MapDataEventArgs e)
        {
            ObjectDoubleClicked?.Invoke(this, e);
        }

        protected virtual void OnObjectDragged(MapDataEventArgs e)
        {
            ObjectDragged?.Invoke(this, e);
        }

        protected virtual void OnObjectMouseOver(MapDataEventArgs e)
        {
            ObjectMouseOver?.Invoke(this, e);
        }

        protected virtual void OnObjectsSelected(MapSelectionEventArgs e)
        {
            ObjectsSelected?.Invoke(this, e);
        }

        protected virtual void OnRelativeViewPortChanged()
        {
            RelativeViewPortChanged?.Invoke(this, EventArgs.Empty);
        }

        internal Point TransformClientPoint(ISceneData sceneData, Point point)
        {
            // Scales device-independent input into device pixels before the scene transform, e.g.
            // (100, 50) at DPI scale 1.5 becomes (150, 75). UiEventSource must be set.
            var clientPoint = new Point(point.X * UiEventSource.DpiScaleX, point.Y * UiEventSource.DpiScaleY);
            return Helpers.TransformClientPoint(sceneData, clientPoint);
        }

        internal Point TransformPoint(ISceneData sceneData, Point point)
        {
            // Inverse direction: scene coordinates are mapped to device pixels and then divided
            // back to device-independent units when a UI event source is known.
            var transformedPoint = Helpers.TransformPoint(sceneData, point);

            if (UiEventSource != null)
                return new Point(transformedPoint.X / UiEventSource.DpiScaleX, transformedPoint.Y / UiEventSource.DpiScaleY);

            return transformedPoint;
        }

        internal Boolean UpdateScene()
        {
            using (Controller.Lock())
            {
                if (_isDisposed)
                    return false;

                if (!_loaded)
                    return false;

                Size renderSize;
                Rect2 clipRect;
                // The clone gives the render side its own snapshot, so later controller changes do
                // not alter a frame being drawn.
                var data = (ISceneData) Controller.Data.Clone();

                lock (_renderLock)
                {
                    _sceneData = data;
                    renderSize = _renderSize;
                    clipRect = _clipRect;
                }

                // A zero or negative size, for example before the first layout pass, is not
                // pushed, and the controller keeps its last valid client size.
                if (Controller.ClientSize != renderSize && renderSize.Width > 0 && renderSize.Height > 0)
                    Controller.ClientSize = renderSize;

                if (Controller.ClipRect != clipRect)
                    Controller.ClipRect = clipRect;

                return true;
            }
        }

        private void _controller_ItemClicked(Object sender, MapItemEvenArgs e)
        {
            // GetMapData returns null for items that do not wrap a CS object, and those clicks
            // raise no event.
            var mapData = GetMapData(e, LinkedResourceType.Activate);

            if (mapData != null)
                OnObjectClicked(new MapDataEventArgs(mapData));
        }

        private void _controller_ItemDoubleClicked(Object sender, MapItemEvenArgs e)
        {
            var mapData = GetMapData(e, LinkedResourceType.Activate);

            if (mapData != null)
                OnObjectDoubleClicked(new MapDataEventArgs(mapData));
        }

        private void _controller_ItemDragged(Object sender, MapItemEvenArgs e)
        {
            var mapData = GetMapData(e, LinkedResourceType.Activate);

            if (mapData != null)
                OnObjectDragged(new MapDataEventArgs(mapData));
        }

        private void _controller_ItemMouseOver(Object sender, MapItemEvenArgs e)
        {
            // Unlike the other handlers, this raises the event even when GetMapData returned null,
            // so subscribers may receive args with null data.
            var mapData = GetMapData(e, LinkedResourceType.Hint);
            OnObjectMouseOver(new MapDataEventArgs(mapData));
        }

        private void _controller_RelativeViewPortChanged(Object sender, EventArgs e)
        {
            OnRelativeViewPortChanged();
        }

        private void CheckDisposed()
        {
            if (_isDisposed)
                throw new ObjectDisposedException(ToString());
        }

        private void Controller_Updated(Object sender, EventArgs e)
        {
            using (Controller.Lock())
            {
                // With ShowOnlySelected on, selection and hiding are reapplied after every
                // controller update.
                if (_showOnlySelected)
                    UpdateSelection();

                _event.Set();
            }
        }

        private void ControllerItemGroupSelected(Object sender, MapItemGroupEvenArgs e)
        {
            var list = new List<MapItemData>();

            foreach (var item in e.MapItems)
            {
                // Each item is converted as a single-item event. Items that yield no data are
                // dropped, and if none remain no event is raised.
                var data = GetMapData(new MapItemEvenArgs(item, e.MapData), LinkedResourceType.Activate);

                if (data != null)
                    list.Add(data);
            }

            if (list.Count == 0)
                return;

            OnObjectsSelected(new MapSelectionEventArgs(list));
        }

        private void DeleteResources()
        {
            lock (_renderLock)
            {
                // Does nothing when no resources exist, so DeinitializeRendering, Dispose and
                // InitializeResources can all call it in any order.
                if (MapResources == null)
                    return;

                MapResources.Dispose();
                MapResources = null;
            }
        }

        private MapItemData GetMapData(MapItemEvenArgs e, LinkedResourceType linkedResourceType)
        {
            // An item may be a wrapper without being an ICsMapItem; the data is then built with a
            // null resource.
            var csMapItem = e.MapItem as ICsMapItem;
            var wrapperItem = e.MapItem as ICsObjectWrapper;

            if (wrapperItem == null)
                return null;

            IResource resource;

            // Hover uses the second linked resource. Activation and any other kind use the primary
            // one.
            switch (linkedResourceType)
            {
                case LinkedResourceType.Activate:
                    resource = csMapItem?.LinkedResource;
                    break;
                case LinkedResourceType.Hint:
                    resource = csMapItem?.LinkedResource2;
                    break;
                default:
                    resource = csMapItem?.LinkedResource;
                    break;
            }

            // The position is the item's centre, converted into device-independent coordinates
            // through TransformPoint.
            return new MapItemData(wrapperItem.CSObject, resource, TransformPoint(e.MapData, e.MapItem.GetCenterPoint()));
        }

        private IList<MapItem> GetMapItemByLinkedResourceId(Int32 linkedResourceId)
        {
            using (Controller.Lock())
            {
                // An id of 0 means the item is not linked, so nothing matches it. Otherwise every
                // item with that id is returned, and several items can share one resource.
                return linkedResourceId == 0
                    ? new List<MapItem>()
                    : Controller.GetData().GetAllItems().OfType<ICsMapItem>().Where(x => x.MapItem.LinkedResourceId == linkedResourceId).Cast<MapItem>().ToList();
            }
        }

        private void InitializeResources(RenderTarget2D2D renderTarget, DwFactory directWriteFactory)
        {
            lock (_renderLock)
            {
                // Old resources are released first, so at most one MapResources instance is alive
                // at a time.
                DeleteResources();
                MapResources = (MapResources) _mapClientFactory.CreateResources();
                MapResources.Initialize(renderTarget, directWriteFactory);
                // Keyed by Name; two binary data entries with the same name make ToDictionary
                // throw ArgumentException.
                MapResources.BinaryDatas = _binaryDatas?.ToDictionary(x => x.Name);
                MapResources.BackColor = _renderParameters.BackgroundColor;
                MapResources.SlippyMapData = _renderParameters.OsmData;
                // Listeners can adjust the new resources before the first draw that uses them.
                OnInitializingResources(new MapResourcesEventArgs(MapResources));
            }
        }

        private void InternalWorker()
        {
            // Exits only through the _isDisposed checks. They are repeated after each wait and
            // lock because Dispose can run at any point in between.
            while (true)
            {
                try
                {
                    _event.WaitOne();

                    if (_isDisposed)
                        break;

                    Size renderSize;
                    Rect2 clipRect;
                    Matrix3x2D2D renderTransform;
                    ISceneData sceneData;
                    // Geometry is copied under the render lock and applied under the controller
                    // lock. The two locks are never held together here, so OnRender, which holds
                    // only the render lock, never waits on the controller.
                    lock (_renderLock)
                    {
                        renderTransform = _renderTransform;
                        renderSize = _renderSize;
                        clipRect = _clipRect;
                    }

                    if (_isDisposed)
                        break;

                    using (Controller.Lock())
                    {
                        if (_isDisposed)
                            break;

                        // Before the first map load the pass is dropped, and the worker waits for
                        // the next signal.
                        if (!_loaded)
                            continue;

                        Controller.ClipRect = clipRect;

                        if (_renderSize.Width > 0 && renderSize.Height > 0)
                            Controller.ClientSize = renderSize;

                        Controller.Data.BaseMatrix = renderTransform.ToMatrix();
                        // A tiled screen draws at scale 1. Otherwise the factor from
                        // DpiScaleFactor or UiEventSource is used, e.g. 1.25.
                        var scale = _isTiledScreen ? 1 : _dpiScaleFactor;
                        Controller.Data.DpiScaleFactor = scale;
                        sceneData = (ISceneData) Controller.Data.Clone();
                    }

                    // The snapshot is published for OnPreRender. A newer snapshot replaces an
                    // unconsumed older one.
                    lock (_renderLock)
                    {
                        _sceneData = sceneData;
                    }

                    if (_isDisposed)
                        break;

                    _render.RequestRendering();
                }
                catch (Exception)
                {
                    if (_isDisposed)
                        break;
                }
            }
        }

        private void LoadMap(Map map, IList<CentralServer.MapItem> mapItems, IList<Resource> resources, IList<BinaryData> binaryDatas)
        {
            using (Controller.Lock())
            {
                if (_isDisposed)
                    return;

                CheckDisposed();
                DeleteResources();

                MapData mapData;
                // The resource type chooses the geo or image data builder. Any other type sets
                // null map data.
                switch (_resourceType)
                {
                    case ResourceType.GeoMap:
                        mapData = GeoMap.ClientGeoGeoMapData.Create(_factory, map, mapItems, resources);
                        break;
                    case ResourceType.ImageMap:
                        mapData = ImageMap.ClientImageImageMapData.Create(_factory, map, mapItems, resources);
                        break;
                    default:
                        mapData = null;
                        break;
                }

                // On a reload the controller's current view is kept. On the first load, any PTZ
                // requested earlier through OnSetDPtzPosition is used instead.
                var ptz = _loaded ? (PtzData?) Controller.Ptz : _ptz;
                Controller.SetData(mapData);

                // The view is reset only on the first load, before any PTZ value is applied. A
                // stored PTZ therefore overrides the reset view.
                if (!_loaded)
                    Controller.Reset();

                if (ptz != null)
                    Controller.Ptz = ptz.Value;

                _ptz = null;
                _binaryDatas = binaryDatas;
                _loaded = true;
                Controller.RequestUpdate();
            }
        }

        /// <summary>
        /// OSM tile updates only need a redraw, so the worker is simply woken.
        /// </summary>
        private void OsmData_Updated(Object sender, EventArgs e)
        {
            _event.Set();
        }

        private static void SynchObjectUpdates<T>(IDictionary<Int32, T> dictionary, ObjectUpdate<T> updates, Func<T, Int32> keyFunc)
        {
            // Applied in the order added, updated, removed. A key present in both Updated and
            // Removed ends up removed, and an added key replaces any existing entry.
            foreach (var obj in updates.Added)
            {
                dictionary[keyFunc(obj)] = obj;
            }

            foreach (var obj in updates.Updated)
            {
                dictionary[keyFunc(obj)] = obj;
            }

            foreach (var key in updates.Removed)
            {
                dictionary.Remove(key);
            }
        }

        /// <summary>
        /// A null argument, as after a full map load, leaves titles untouched. Otherwise titles are
        /// refreshed from resources matched by LinkedResourceId.
        /// </summary>
        private void UpdateData(Dictionary<Int32, Resource> resources)
        {
            using (Controller.Lock())
            {
                var items = Controller.GetData().GetAllItems().OfType<ICsMapItem>();

                foreach (var item in items)
                {
                    if (item.MapItem.LinkedResourceId != 0 && resources != null)
                    {
                        var mapItem = item as MapItem;

                        if (mapItem != null && resources.TryGetValue(item.MapItem.LinkedResourceId, out var resource))
                            mapItem.Title = resource.Title;
                    }

                    // Only the first matching case applies to each item. A continue inside the
                    // switch moves on to the next item, and items with no matching status keep
                    // their previous values.
                    switch (item)
                    {
                        case Door door:
                        {
                            if (item.MapItem.LinkedResourceId == 0)
                                continue;

                            if (!_accessControlItemStatuses.TryGetValue(item.MapItem.LinkedResourceId, out var accessControlStatus))
                                continue;

                            door.AccessControlItemStatusValue = accessControlStatus;
                            continue;
                        }
                        case Camera camera:
                        {
                            if (item.MapItem.LinkedResourceId == 0)
                                continue;

                            if (!_channelStatuses.TryGetValue(item.MapItem.LinkedResourceId, out var channelStatus))
                                continue;

                            // A camera's title is then replaced by the channel title, overriding
                            // any title set from resources just above.
                            camera.ConnectionStatus = channelStatus.IsOnline ? ConnectionStatus.Connected : ConnectionStatus.Disconnected;
                            camera.Title = channelStatus.Title;

                            // The sector colour comes from the status of the second linked
                            // resource, and only when the camera opts in.
                            if (!camera.UseIndicatorColor || item.MapItem.LinkedResourceId2 == 0)
                                continue;

                            if (!_statuses.TryGetValue(item.MapItem.LinkedResourceId2, out var status))
                                continue;

                            var color = status.Color.ToColor();
                            camera.SectorColor = (Color4D2D) color;
                            continue;
                        }
                        case Indicator indicator:
                        {
                            if (item.MapItem.LinkedResourceId == 0)
                                continue;

                            if (!_indicatorStatuses.TryGetValue(item.MapItem.LinkedResourceId, out var indicatorStatus))
                                continue;

                            indicator.ConnectionStatus = indicatorStatus.Connected ? ConnectionStatus.Connected : ConnectionStatus.Disconnected;
                            indicator.StateTitle = indicatorStatus.StateTitle;
                            indicator.IconColor = indicatorStatus.Color.ToColor();
                            // The title uses the same colour as the icon, derived from the
                            // indicator status.
                            indicator.TitleColor = indicator.IconColor;
                            continue;
                        }
                        case Zone zone:
                        {
                            if (!zone.UseIndicatorColor || item.MapItem.LinkedResourceId2 == 0)
                                continue;

                            if (!_statuses.TryGetValue(item.MapItem.LinkedResourceId2, out var status))
                                continue;

                            var color = status.Color.ToColor();
                            zone.Color = color;
                            continue;
                        }
                        case AccessControlMapIconItem accessControlMapIconItem:
                        {
                            // Access-control icons take both icon and title colour from the
                            // _statuses entry of their second linked resource.
                            if (item.MapItem.LinkedResourceId2 == 0)
                                continue;

                            if (!_statuses.TryGetValue(item.MapItem.LinkedResourceId2, out var status))
                                continue;

                            var color = status.Color.ToColor();
                            accessControlMapIconItem.IconColor = color;
                            accessControlMapIconItem.TitleColor = color;
                            break;
                        }
                    }
                }

                Controller.RequestUpdate();
            }
        }

        private void UpdateSelection()
        {
            using (Controller.Lock())
            {
                // Every item linked to the selected id becomes active; a null id clears the active
                // set.
                var selectedMapItems = _selectedId != null
                    ? GetMapItemByLinkedResourceId(_selectedId.Value)
                    : new List<MapItem>();

                Controller.SetActiveItems(selectedMapItems);
                var first = selectedMapItems.FirstOrDefault();

                // Only the first match is scrolled into view. Because geo-position updates also
                // call this, a moving selected item stays in view.
                if (first != null)
                    Controller.BringIntoView(first);

                // Only ICsMapItem items are hidden or shown here; other items keep their flags.
                if (_showOnlySelected)
                {
                    foreach (var item in Controller.GetData().GetAllItems())
                    {
                        if (!(item is ICsMapItem))
                            continue;

                        var hidden = !selectedMapItems.Contains(item);
                        item.SetStatusFlag(ItemStatuses.Hide, hidden);
                    }
                }

                Controller.RequestUpdate();
            }
        }

        private void UpdateVisibility()
        {
            using (Controller.Lock())
            {
                // In show-only-selected mode, UpdateSelection owns the Hide flags.
                if (_showOnlySelected)
                    return;

                foreach (var item in Controller.GetData().GetAllItems())
                {
                    if (!(item is ICsMapItem mapItem))
                        continue;

                    // An unlinked item has id 0, so it stays visible only when the set is null or
                    // contains 0.
                    var visible = _visibleIds == null || _visibleIds.Contains(mapItem.MapItem.LinkedResourceId);
                    item.SetStatusFlag(ItemStatuses.Hide, !visible);
                }

                Controller.RequestUpdate();
            }
        }

        void IManagedMapStatusHandler.OnConfigurationUpdated(MapConfigurationUpdatingEventArgs args)
        {
            using (Controller.Lock())
            {
                lock (_renderLock)
                {
                    // After disposal the host still takes ownership of the arguments and disposes
                    // them at once.
                    if (_isDisposed)
                    {
                        args.Dispose();
                        return;
                    }

                    _rendering = false;
                }

                if (args.ChannelStatuses != null)
                    SynchObjectUpdates(_channelStatuses, args.ChannelStatuses, x => x.ChannelId);

                if (args.AccessControlItemStatuses != null)
                    SynchObjectUpdates(_accessControlItemStatuses, args.AccessControlItemStatuses, x => x.AccessControlItemId);

                if (args.IndicatorStatuses != null)
                    SynchObjectUpdates(_indicatorStatuses, args.IndicatorStatuses, x => x.IndicatorId);

                // The colour table is rebuilt from scratch. Indicator entries are written last and
                // win when an id appears in both dictionaries.
                if (args.AccessControlItemStatuses != null || args.IndicatorStatuses != null)
                {
                    _statuses.Clear();

                    foreach (var pair in _accessControlItemStatuses)
                    {
                        _statuses[pair.Key] = new Status {Color = pair.Value.Color};
                    }

                    foreach (var pair in _indicatorStatuses)
                    {
                        _statuses[pair.Key] = new Status {Color = pair.Value.Color};
                    }
                }

                Dictionary<Int32, Resource> resources;
                
                // A new map means a full reload. The disposable for the previous arguments is
                // released, the OSM base URL is updated, and titles are not refreshed separately.
                if (args.Map != null)
                {
                    _disposableArgs?.Dispose();
                    _disposableArgs = MapHostHelpers.GetDisposable(args);

                    if (_renderParameters.OsmData != null)
                        _renderParameters.OsmData.BaseUrl = args.GeoMapUrl;

                    LoadMap(args.Map, args.Items, args.Resources, args.BinaryDatas);
                    resources = null;
                }
                else
                {
                    resources = args.Resources?.ToDictionary(x => x.Id, x => x);
                }

                // Selection and visibility run after any load because freshly built items carry no
                // Active or Hide flags; status data is applied last.
                UpdateSelection();
                UpdateVisibility();
                UpdateData(resources);

                // Drawing resumes only after every step above has finished. The signal then makes
                // the worker publish a fresh snapshot.
                lock (_renderLock)
                {
                    _rendering = true;
                }

                _event.Set();
            }
        }

        void IManagedMapStatusHandler.OnGeoPositionUpdated(GeoPositionUpdatingEventArgs args)
        {
            using (Controller.Lock())
            {
                if (_isDisposed)
                    return;

                CheckDisposed();

                // The channel id is used as the linked resource id, and only location-trackable
                // items are moved.
                foreach (var item in GetMapItemByLinkedResourceId(args.ChannelId).OfType<ITrackable>().Where(x => x.IsLocationTrackable))
                {
                    // A value is passed only when its flag is set; an absent location or heading
                    // is passed as null.
                    var location = args.Position.Flags.HasFlag(GeoPositionFlags.Location)
                        ? new GeoCoordinate(args.Position.Longtitude, args.Position.Latitude)
                        : (GeoCoordinate?) null;

                    var heading = args.Position.Flags.HasFlag(GeoPositionFlags.Heading)
                        ? args.Position.Heading
                        : (Double?) null;

                    item.Update(location, heading);
                }

                // Reapplying the selection keeps a selected tracked item in view after it moves.
                UpdateSelection();
                Controller.RequestUpdate();
            }
        }

        void IManagedViewPortRenderHandler.OnRenderInitialize(IntPtr renderTargetPtr, IntPtr directWriteFactoryPtr)
        {
        }

        bool IManagedViewPortRenderHandler.OnPreRender(IntPtr renderTargetPtr, Rect2 rect, Rect2 clip, Boolean forced)
        {
            lock (_renderLock)
            {
                if (_isDisposed)
                    return false;

                // The newest snapshot is handed over, and a draw is requested only when one is new
                // or the caller forces it.
                if (_sceneData != null)
                {
                    _renderSceneData = _sceneData;
                    _sceneData = null;
                    return true;
                }

                return forced;
            }
        }

        bool IManagedViewPortRenderHandler.OnRender(IntPtr renderTargetPtr, IntPtr directWriteFactoryPtr, Rect2 rect, Rect2 clip)
        {
            lock (_renderLock)
            {
                if (_isDisposed)
                    return false;

                if (!_rendering)
                    return false;

                if (_renderSceneData == null)
                    return false;

                // The wrapper does not add a reference for a native pointer, but disposing it
                // releases one. AddReference balances that release so the caller's render target
                // survives.
                using (var renderTarget = new RenderTarget2D2D(renderTargetPtr))
                {
                    renderTarget.AddReference();
                    var updated = false;

                    var transform = renderTarget.Transform;
                    if (_renderTransform != transform)
                    {
                        _renderTransform = transform;
                        updated = true;
                    }

                    if (_renderSize != rect.Size)
                    {
                        _renderSize = rect.Size;
                        updated = true;
                    }

                    if (_clipRect != clip)
                    {
                        _clipRect = clip;
                        updated = true;
                    }

                    // A geometry change wakes the worker to build a matching scene. After the
                    // first frame the current snapshot is still drawn so the view does not go
                    // blank; before it, drawing waits.
                    if (updated)
                    {
                        _event.Set();

                        if (!_drawn)
                            return false;
                    }

                    using (var directWriteFactory = new DwFactory(directWriteFactoryPtr))
                    {
                        directWriteFactory.AddReference();

                        // Resources are created lazily on the render thread with the caller's
                        // target. A handler of InitializingResources may run here.
                        if (MapResources == null)
                        {
                            InitializeResources(renderTarget, directWriteFactory);

                            if (MapResources == null)
                                return false;
                        }

                        // Reapplied every frame because OnSetBackgroundColor can change the colour
                        // between frames.
                        MapResources.BackColor = _renderParameters.BackgroundColor;
                        // The scene is taken at the current high-resolution timestamp, which
                        // time-based effects such as blinking and highlighting can use.
                        Renderer.RenderPart(new SceneRenderArgs(renderTarget, directWriteFactory, MapResources, _renderSceneData.GetScene(new TimeSpan(Stopwatch.GetTimestamp())), rect));
                        _drawn = true;
                        return true;
                    }
                }
            }
        }

        void IManagedViewPortRenderHandler.OnRenderDeinitialize()
        {
            DeinitializeRendering();
        }

        void IManagedViewPortRenderHandler.OnSetBackgroundColor(Single r, Single g, Single b)
        {
            lock (_renderLock)
            {
                // Written under the render lock because OnRender reads it while holding that lock.
                _renderParameters.BackgroundColor = new ColorD2D(r, g, b);
            }

            _event.Set();
        }

        void IManagedViewPortRenderHandler.OnSetDPtzPosition(PtzPosition position)
        {
            using (Controller.Lock())
            {
                var ptz = new PtzData(position.Pan, position.Tilt, position.Zoom);

                // Before a map is loaded the position is parked in _ptz, and LoadMap applies it.
                if (_loaded)
                {
                    Controller.Ptz = ptz;
                    Controller.RequestUpdate();
                }
                else
                {
                    _ptz = ptz;
                }
            }
        }

        PtzPosition IManagedViewPortRenderHandler.OnGetDPtzPosition()
        {
            using (Controller.Lock())
            {
                // Before loading, the parked position is returned, or a default PtzPosition when
                // none was set.
                if (!_loaded)
                    return _ptz == null ? new PtzPosition() : new PtzPosition(_ptz.Value.X, _ptz.Value.Y, _ptz.Value.Zoom);

                var value = Controller.Ptz;
                return new PtzPosition(value.X, value.Y, value.Zoom);
            }
        }

        void IManagedViewPortRenderHandler.OnSetTiledScreen(Boolean isTiledScreen)
        {
            using (Controller.Lock())
            {
                _isTiledScreen = isTiledScreen;
            }

            _event.Set();
        }

        #endregion

        /// <summary>
        /// Render-side settings shared by resource creation and drawing. The background starts
        /// black. When OsmData is set, its BaseUrl follows the configuration's geo map URL, and
        /// Dispose detaches OsmData_Updated from it.
        /// </summary>
        private class RenderParameters
        {
            public ColorD2D? BackgroundColor = ColorD2D.Black;
            public OsmData OsmData;
        }
    }
}
