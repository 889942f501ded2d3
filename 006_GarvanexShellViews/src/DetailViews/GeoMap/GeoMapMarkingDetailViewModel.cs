/*
 * Holds the geo map scene being edited and turns it into server update requests. Load casts the
 * resource to a GeoMap, keeps the MapItems from the response as the original set and builds the
 * scene from both. Save optionally records the current view as home position, copies the scene
 * layout onto the GeoMap, queues an Add or Update for every map object in the scene, and a Delete
 * for each original item no longer present. The touched flag, set by the view, decides whether the
 * home position is overwritten.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Ui;
using Garvanex.Shell.Views.DetailViews.GeoMap.Data;
using Garvanex.Data;
using Garvanex.Maps;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public class GeoMapMarkingDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Tracked for change detection; true once the map view has been moved or edited since the
        /// last Load.
        /// </summary>
        [TrackChanges]
        private bool _isTouched;
        [NotifyPropertyChanged(false)]
        public GarvanexGeoMapData GeoMapScene { get; set; }
        private readonly List<CentralServer.MapItem> _originalItems = new List<CentralServer.MapItem>();

        public GeoMapMarkingDetailViewModel(GarvanexGeoMapDataFactory geoMapDataFactory)
        {
            _geoMapDataFactory = geoMapDataFactory;
            GeoMapScene = (GarvanexGeoMapData)_geoMapDataFactory.CreateMapData();
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var geoMap = (CentralServer.GeoMap)_resource;

            // Cleared first so repeated Loads do not pile up old items; a null response leaves the
            // original set empty.
            _originalItems.Clear();
            if (response != null)
                _originalItems.AddRange(response.GetCsObjects<CentralServer.MapItem>());

            GeoMapScene = GarvanexGeoMapData.Create(_geoMapDataFactory, geoMap, _originalItems);
            _isTouched = false;

            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var geoMap = (CentralServer.GeoMap)resource;

            // The home position is rewritten from the current center and zoom only when the map
            // was touched.
            if (_isTouched)
                GeoMapScene.HomePosition = new GeoPosition
                {
                    Coordinate = GeoMapScene.CenterCoordinate,
                    Zoom = GeoMapScene.ZoomLevel,
                    RelativeZoom = GeoMapScene.RelativeZoom
                };

            GeoMapScene.UpdateCSObject(GeoMapScene);

            geoMap.UIData = GeoMapScene.Map.UIData;

            var mapItemObjects = GeoMapScene.GetAllItems().OfType<IGarvanexMapObject>();

            foreach (var mapItemObject in mapItemObjects)
            {
                mapItemObject.UpdateCSObject(GeoMapScene);
                // IsNew picks Add for records the server has not stored yet and Update for the
                // rest.
                request.UpdateRequestObjects.Add(mapItemObject.CSObject.IsNew()
                    ? new UpdateRequestObject(RequestOperationType.Add, mapItemObject.CSObject)
                    : new UpdateRequestObject(RequestOperationType.Update, mapItemObject.CSObject));
            }

            // Matched with Equals: originals A, B, C and scene items A, C and new D give Update
            // for A and C, Add for D, and Delete for B.
            var deletedItems = _originalItems
                .Where(originalItem => !mapItemObjects.Any(x => x.CSObject.Equals(originalItem)));
            foreach (var deletedItem in deletedItems)
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Delete,
                    deletedItem));
        }

        private readonly GarvanexGeoMapDataFactory _geoMapDataFactory;
        private ICSObject _resource;

        /// <summary>
        /// Repeat calls do nothing, so UpdateState runs only on the first touch after Load.
        /// </summary>
        public void SetTouched()
        {
            if (_isTouched)
                return;
            
            _isTouched = true;
            UpdateState();
        }
    }
}
