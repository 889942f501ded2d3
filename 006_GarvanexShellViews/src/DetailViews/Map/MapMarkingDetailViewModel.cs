/*
 * Holds the scene of items marked on a map and turns editor changes into server update requests.
 * Load builds a GarvanexImageMapData from the map and the MapItem objects in the server response,
 * keeping those items as the original set and carrying over the previous viewport and scale. Save
 * writes UI data back, queues Add or Update for each map object in the scene, and queues Delete
 * for each original that is no longer present. The parent MapViewModel supplies the image bytes
 * and raises ImageChanged, which resizes the scene and is forwarded to the view.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Garvanex.D2D;
using Garvanex.Data;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Service;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Map.Data;

namespace Garvanex.Shell.Views.DetailViews.Map
{
    /// <summary>
    /// Funtional area map ViewModel.
    /// </summary>
    public class MapMarkingDetailViewModel: GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Cleared by Load and raised by SetTouched when the editor reports an edit.
        /// </summary>
        [TrackChanges]
        bool _isTouched;

        MapViewModel _parent;
        ICSObject _resource;
        private readonly GarvanexImageMapDataFactory _garvanexImageMapDataFactory;

        #region Properties

        [NotifyPropertyChanged(false)]
        public GarvanexImageMapData ImageMapScene { get; private set; }

        public MapMarkingDetailViewModel(GarvanexImageMapDataFactory garvanexImageMapDataFactory)
        {
            _garvanexImageMapDataFactory = garvanexImageMapDataFactory;
        }

        #endregion Properties

        #region Methods

        readonly List<MapItem> _originalItems = new List<MapItem>();

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            var map = (CentralServer.Map)_resource;

            _isTouched = false;

            _originalItems.Clear();
            if (response != null)
            {
                // A null response leaves the original set empty, so a later Save queues no
                // deletes.
                _originalItems.AddRange(response.GetCsObjects<MapItem>());
            }

            var data = GarvanexImageMapData.Create(_garvanexImageMapDataFactory, map, _originalItems);

            // On a reload the previous viewport and scale are copied, so the editor keeps its zoom
            // instead of fitting again.
            if (ImageMapScene != null)
            {
                data.ViewPort = ImageMapScene.ViewPort;
                data.ScaleVector = ImageMapScene.ScaleVector;
            }

            ImageMapScene = data;

            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var map = (CentralServer.Map)resource;

            ImageMapScene.UpdateCSObject(ImageMapScene);

            map.UIData = ImageMapScene.Map.UIData;

            // create, update all objects
            foreach (var item in ImageMapScene.GetAllItems().OfType<IGarvanexMapObject>())
            {
                // Update UI data.
                item.UpdateCSObject(ImageMapScene);

                // IsNew on the underlying object picks Add or Update; every scene map object is
                // sent, changed or not.
                request.UpdateRequestObjects.Add(item.CSObject.IsNew() ? new UpdateRequestObject(RequestOperationType.Add, item.CSObject) : new UpdateRequestObject(RequestOperationType.Update, item.CSObject));
            }

            // delete removed objects
            var deleted = _originalItems.Where(originalItem => !ImageMapScene.GetAllItems().OfType<IGarvanexMapObject>().Any(x => x.CSObject.Equals(originalItem)));
            // Each original is compared with Equals against all scene objects; with originals A, B
            // and C and scene objects A and C, only B is deleted.
            foreach (var deleteditem in deleted)
            {
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Delete, deleteditem));
            }
        }

        #endregion Methods

        #region ViewModel implementation

        protected override void OnParent(IGarvanexObjectViewModel viewModel)
        {
            // Throws if the parent is not a MapViewModel.
            _parent = (MapViewModel)viewModel;

            _parent.ImageChanged += _parent_ImageChanged;
        }

        private void _parent_ImageChanged(object sender, EventArgs e)
        {
            // Assumes the parent's Image is set and that Load has already created ImageMapScene.
            ImageMapScene.Size = _parent.Image.Size.ToSize();

            OnImageChanged();

            UpdateState();
        }

        public event EventHandler ImageChanged;
        protected virtual void OnImageChanged()
        {
            ImageChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Throws NullReferenceException if it is read before a parent has been assigned.
        /// </summary>
        public byte[] ImageData => _parent.ImageData;

        #endregion ViewModel implementation

        #region Touched

        public void SetTouched()
        {
            // Repeated touches return early, so UpdateState runs only on the first touch after a
            // Load.
            if (_isTouched) return;
            _isTouched = true;
            UpdateState();
        }

        #endregion Touched
    }
}
