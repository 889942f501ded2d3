/*
 * Hosts the geo map editor page that places items on a geo map. The constructor takes the editor's
 * controller, builds the map data factory from it, points the tile data at the server-supplied map
 * URL, subscribes to controller and editor events, and shows item types only for licensed
 * features. On load it binds the view model: each new scene is pushed into the controller and
 * reset, view-model state changes trigger a redraw under the controller lock, and edits on the map
 * mark the view model as touched. Item collection changes and editor resource updates rebuild the
 * render resources, and clicking an attribution opens its link.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.GeoMap;
using Garvanex.D2D.WfHost;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.GeoMap.Data;
using CentralServer;
using SharpDX;
using Attribution = Garvanex.D2D.Maps.GeoMap.Attribution;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public partial class GeoMapMarkingDetailView : DetailPageView
    {
        private readonly GeoMapMapEditorController _controller;

        private GeoMapMarkingDetailViewModel _viewModel;

        public GeoMapMarkingDetailView()
        {
            InitializeComponent();

            // The factory is built from this controller and handed to the editor before any other
            // setup, so editor-created items are of the Garvanex map object types.
            _controller = (GeoMapMapEditorController)_mapEditor.MapWfHost.Controller;
            GarvanexGeoMapDataFactory = new GarvanexGeoMapDataFactory(_controller);
            _mapEditor.Initialize(GarvanexGeoMapDataFactory);

            var osmUrl = Globals.CurrentSession.DataManager.Do(x => x.GetGeoMapUrl());
            _controller.OsmData.BaseUrl = osmUrl;

            _controller.Touched += Controller_Touched;
            _controller.ItemsCollectionUpdated += Controller_ItemsCollectionUpdated;

            _controller.ItemClicked += ControllerItemClicked;
            _controller.ItemMouseOver += _controller_ItemMouseOver;

            _mapEditor.MapWfHost.InitializingResources += MapWfHost_InitializingResources;
            _mapEditor.ResourcesUpdated += ResourcesUpdated;

            // Each item type is offered in the editor only when its feature is in
            // Globals.Features.
            _mapEditor.Items[MapItemType.AccessControl].Visible = Globals.Features.Contains(Feature.ACA);
            _mapEditor.Items[MapItemType.Sensor].Visible = Globals.Features.Contains(Feature.SensorIPB);
            _mapEditor.Items[MapItemType.Camera].Visible = Globals.Features.Contains(Feature.CCTV);
            _mapEditor.Items[MapItemType.SoftwareTrigger].Visible = Globals.Features.Contains(Feature.SoftwareEvents);
            _mapEditor.Items[MapItemType.FireZone].Visible = Globals.Features.Contains(Feature.FireFitout);
            _mapEditor.Items[MapItemType.ScreenRecorder].Visible = Globals.Features.Contains(Feature.ScreenRecording);
        }

        public GarvanexGeoMapDataFactory GarvanexGeoMapDataFactory { get; }
        
        public override object ViewModel
        {
            get { return _viewModel; }
            set { _viewModel = (GeoMapMarkingDetailViewModel) value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // In the designer, neither base loading nor view-model binding runs, so no session or
            // view model is needed there.
            if (DesignMode)
                return;

            base.OnLoad(e);

            BindViewModel();
        }

        /// <summary>
        /// Shows a hand cursor over attribution items, the only items that act on a click.
        /// </summary>
        private void _controller_ItemMouseOver(object sender, GeoMapMapEditorController.ItemEventArgs e)
        {
            Cursor = e.MapItem is Attribution ? Cursors.Hand : Cursors.Default;
        }

        private void BindViewModel()
        {
            _viewModel.StateChanged += ViewModel_StateChanged;

            // Each time GeoMapScene changes, the controller is given the new data and reset.
            ControlBindings.AddActionPropertyBinding(this, _viewModel, x => x.GeoMapScene, (view, data) =>
            {
                _controller.SetData(data);
                _controller.Reset();
            });

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = _viewModel });

            // Resources are rebuilt once after binding so the first scene renders with current
            // data.
            UpdateResources();
        }

        private void Controller_ItemsCollectionUpdated(object sender, EventArgs e)
        {
            UpdateResources();
        }

        private void Controller_Touched(object sender, EventArgs e)
        {
            _viewModel.SetTouched();
        }

        private void ControllerItemClicked(object sender, GeoMapMapEditorController.ItemEventArgs e)
        {
            try
            {
                // Only attribution items with a non-blank link are acted on; other clicks return
                // at once.
                if (!(e.MapItem is Attribution attribution))
                    return;

                if (string.IsNullOrWhiteSpace(attribution.Link))
                    return;

                // Started on a worker thread so the UI thread does not wait on the process launch.
                Task.Run(() => Process.Start(attribution.Link));
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Passes the tile data to the renderer and sizes the attribution from the measured text
        /// layout, so its clickable area matches the drawn text.
        /// </summary>
        private void MapWfHost_InitializingResources(object sender, InitializingResourcesEventArgs e)
        {
            var resources = (MapResources)e.Resources;
            resources.SlippyMapData = _controller.OsmData;
            if (_controller.Data.Attribution != null)
                _controller.Data.Attribution.RealSize = new Size2F(resources.AttributionTextLayout.Metrics.Width, resources.AttributionTextLayout.Metrics.Height);
        }
        
        private void ResourcesUpdated(object sender, EventArgs e)
        {
            UpdateResources();
        }

        private void UpdateResources()
        {
            _mapEditor.MapWfHost.RecreateResources();
        }

        private void ViewModel_StateChanged(object sender, EventArgs e)
        {
            // The redraw request is made while holding the controller lock.
            using (_mapEditor.MapWfHost.Controller.Lock())
            {
                _mapEditor.MapWfHost.Controller.RequestUpdate();
            }
        }
    }
}
