/*
 * Hosts an image-map editor control and connects it to a MapMarkingDetailViewModel. The
 * constructor wires controller and host events and hides item types whose feature is not enabled,
 * while binding waits until OnLoad, after ViewModel has been assigned. The view model's
 * ImageMapScene is pushed into the controller. The background image bytes are kept in
 * _backgroundBinaryData and handed to the host whenever it raises InitializingResources. Edits
 * reported by the controller's Touched event go back as SetTouched, and state changes in the view
 * model request a redraw under the controller's lock.
 */
using System;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.ImageMap;
using Garvanex.D2D.WfHost;
using Garvanex.Shell.Views.DetailViews.Map.Data;

namespace Garvanex.Shell.Views.DetailViews.Map
{
    /// <summary>
    /// Detail view for funtional area markings.
    /// </summary>
    public partial class MapMarkingDetailView : DetailPageView
    {
        #region Fields

        /// <summary>
        /// Cast from the host's controller, so construction fails if the editor uses another
        /// controller type.
        /// </summary>
        private readonly ImageMapMapEditorController _controller;

        /// <summary>
        /// Null when the view model has no image bytes; read by MapWfHost_InitializingResources to
        /// supply the background.
        /// </summary>
        private CentralServer.BinaryData _backgroundBinaryData;

        private MapMarkingDetailViewModel _viewModel;
        private readonly GarvanexImageMapDataFactory _garvanexImageMapDataFactory;
        #endregion Fields

        #region Constructors

        public MapMarkingDetailView()
        {
            InitializeComponent();

            _controller = (ImageMapMapEditorController)_mapEditor.MapWfHost.Controller;

            _garvanexImageMapDataFactory = new GarvanexImageMapDataFactory();

            // The same factory instance is exposed through GarvanexImageMapDataFactory so the view
            // model can build scene data the editor understands.
            _mapEditor.Initialize(_garvanexImageMapDataFactory);

            _controller.Touched += Controller_Touched;
            _controller.ItemsCollectionUpdated += Controller_ItemsCollectionUpdated;

            _mapEditor.MapWfHost.InitializingResources += MapWfHost_InitializingResources;
            _mapEditor.ResourcesUpdated += ResourcesUpdated;

            // Show map items only for available features
            _mapEditor.Items[MapItemType.AccessReader].Visible = Globals.Features.Contains(Garvanex.Data.Feature.AccessControl);
            // Visibility is decided once at construction from Globals.Features; without the Camera
            // feature, for example, camera items stay hidden.
            _mapEditor.Items[MapItemType.CameraOperator].Visible = Globals.Features.Contains(Garvanex.Data.Feature.Operator);
            _mapEditor.Items[MapItemType.Camera].Visible = Globals.Features.Contains(Garvanex.Data.Feature.Camera);
            _mapEditor.Items[MapItemType.Entrance].Visible = Globals.Features.Contains(Garvanex.Data.Feature.Entrance);
            _mapEditor.Items[MapItemType.Microphone].Visible = Globals.Features.Contains(Garvanex.Data.Feature.Microphone);
            _mapEditor.Items[MapItemType.PhoneStation].Visible = Globals.Features.Contains(Garvanex.Data.Feature.MicrophoneStation);

        }

        #region Public Properties

        public GarvanexImageMapDataFactory GarvanexImageMapDataFactory => _garvanexImageMapDataFactory;

        public override object ViewModel
        {
            get { return _viewModel; }
            // Any other view model type throws InvalidCastException.
            set { _viewModel = (MapMarkingDetailViewModel)value; }
        }

        #endregion Public Properties

        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// On load event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The designer sets no view model, so returning here keeps BindViewModel from using a
            // null _viewModel; base.OnLoad is skipped as well.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            // ViewModel must be assigned before the control loads, or the event subscriptions in
            // BindViewModel fail on null.
            BindViewModel();
        }

        #endregion Protected Methods

        #region Private Methods

        #region ViewModel Binding

        /// <summary>
        /// Bind the ViewModel
        /// </summary>
        private void BindViewModel()
        {
            _viewModel.ImageChanged += ViewModel_ImageChanged;
            _viewModel.StateChanged += ViewModel_StateChanged;

            ControlBindings.AddActionPropertyBinding(this, _viewModel,
                x => x.ImageMapScene, (view, data) =>
                {
                    // The viewport is read before SetData replaces the data. A default viewport
                    // means no view was kept, as on a first Load, so the whole map is fitted; a
                    // reload keeps the copied viewport and the user's zoom.
                    var viewPort = data.ViewPort;

                    _controller.SetData(data);

                    if (viewPort == default) _controller.Fit();
                });

            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = _viewModel
            });

            // The first resource build includes the background taken from the view model's image
            // bytes.
            UpdateResources(updatebackground: true);
        }

        private void Controller_ItemsCollectionUpdated(object sender, EventArgs e)
        {
            // Item changes rebuild resources but keep the current background bytes.
            UpdateResources(updatebackground: false);
        }

        private void Controller_Touched(object sender, EventArgs e)
        {
            _viewModel.SetTouched();
        }

        private void MapWfHost_InitializingResources(object sender, InitializingResourcesEventArgs e)
        {
            var resources = (MapResources)e.Resources;
            if (_backgroundBinaryData != null)
            {
                // Replaces any existing BinaryDatas with a single entry keyed by the name set in
                // UpdateResources; when there is no background, the resources are left as they
                // are.
                resources.BinaryDatas = new System.Collections.Generic.Dictionary<string, CentralServer.BinaryData>
                {
                    [_backgroundBinaryData.Name] = _backgroundBinaryData
                };
            }
        }

        private void ResourcesUpdated(object sender, EventArgs e)
        {
            UpdateResources(updatebackground: false);
        }

        /// <summary>
        /// Update the map resources
        /// </summary>
        private void UpdateResources(bool updatebackground)
        {
            if (updatebackground)
            {
                // Zero-length image data gives null, so no background entry is supplied.
                _backgroundBinaryData = _viewModel.ImageData.Length <= 0 ? null : new CentralServer.BinaryData
                {
                    Data = _viewModel.ImageData,
                    Name = "BackgroundImage"
                };
            }

            // The host is rebuilt whether or not the background changed.
            _mapEditor.MapWfHost.RecreateResources();
        }

        /// <summary>
        /// ViewModel Image Changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewModel_ImageChanged(object sender, EventArgs e)
        {
            UpdateResources(updatebackground: true);
            // A new image can have a different size, so the view is fitted again.
            _controller.Fit();
        }

        /// <summary>
        /// Update the controller view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewModel_StateChanged(object sender, EventArgs e)
        {
            // The lock returned by Lock is held only around the update request and is disposed by
            // the using block.
            using (_mapEditor.MapWfHost.Controller.Lock())
            {
                _mapEditor.MapWfHost.Controller.RequestUpdate();
            }
        }

        #endregion ViewModel Binding

        #endregion Private Methods
    }
}
