/*
 * Ties an access-control icon on the map to a server-side CentralServer.MapItem record, which
 * holds the linked resource ids and the serialized layout. Initialize attaches the record, builds
 * a numbered default title, refreshes icon and title, and restores position and appearance from
 * the record's UIData text. UpdateCSObject writes the layout back into that text before saving. A
 * nested property-grid class edits the linked resource, the indicator resource and the geographic
 * coordinate, passing each change to the owner and then raising OnUpdated. Initialize must run
 * before any member that reads MapItem.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor;
using DevExpress.Utils;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Ui;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Data;
using Garvanex.Maps;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;
using Point = System.Windows.Point;

#pragma warning disable 1591
namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    /// <summary>
    ///     This this is the wrapper for the serializable AccessControlMapIcon
    /// </summary>
    public class GarvanexAccessControlMapIconItem : AccessControlMapIconItem, IGarvanexMapObject
    {
        public bool IsCloneable { get; } = true;

        public GarvanexAccessControlMapIconItem() { }

        /// <summary>
        /// Copy constructor used by Clone: the base copy covers the shared icon state, and this
        /// adds the default title and the server record.
        /// </summary>
        public GarvanexAccessControlMapIconItem(GarvanexAccessControlMapIconItem other)
            : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            // The clone takes the source's MapItem instead of creating a new record.
            MapItem = other.MapItem;
        }

        public string DefaultTitle { get; set; }

        /// <summary>
        /// Reads and writes straight through MapItem; the setter also calls UpdateTitle so icon and
        /// title follow the newly linked resource.
        /// </summary>
        public int LinkedResourceId
        {
            get => MapItem.LinkedResourceId;
            set
            {
                MapItem.LinkedResourceId = value;
                UpdateTitle();
            }
        }

        /// <summary>
        /// Second linked id, also stored on MapItem; unlike LinkedResourceId, changing it leaves
        /// icon and title as they are.
        /// </summary>
        public int LinkedResourceId2
        {
            get => MapItem.LinkedResourceId2;
            set => MapItem.LinkedResourceId2 = value;
        }

        public CentralServer.MapItem MapItem { get; private set; }

        public void Initialize(MapData data, CentralServer.MapItem mapItem)
        {
            MapItem = mapItem;

            // Counts every item on the map, of any kind, and adds one: with 3 items already
            // present the format receives 4.
            DefaultTitle = string.Format(Maps.Properties.Resources.Item_DefaultTitle_Format, data.GetAllItems().Count() + 1);
            UpdateTitle();

            // Empty or whitespace UIData, as on a record with no saved layout yet, leaves the base
            // defaults in place.
            if (string.IsNullOrWhiteSpace(mapItem.UIData))
                return;

            SetUiData(data, mapItem.UIData);
        }

        #region IGarvanexAccessControlMapItem Members

        public ICSObject CSObject => MapItem;

        /// <summary>
        /// Serializes the current layout against the given scene into MapItem.UIData so it goes to
        /// the server with the record.
        /// </summary>
        public void UpdateCSObject(MapData scene)
        {
            MapItem.UIData = GetUiData(scene);
        }
        #endregion

        #region ViewItem Members

        public override object Clone()
        {
            return new GarvanexAccessControlMapIconItem(this);
        }

        protected override IUiProperties CreateUiProperties()
        {
            return new GarvanexGeoAccessControlMapIconItemUiProperties(this);
        }

        /// <summary>
        /// Looks up the linked resource in the session cache; when none is found, the icon falls
        /// back to the class default image type.
        /// </summary>
        private void UpdateTitle()
        {
            var resource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(LinkedResourceId);
            var imageType = resource == null
                ? AccessControlMapIconItem.DefaultImageType
                : resource.GetImageType();

            DefaultIconId = imageType.GetId();

            // An id of 0 means nothing is linked and the numbered default title is shown;
            // otherwise the id is formatted as a resource display name.
            Title = MapItem.LinkedResourceId == 0
                ? DefaultTitle
                : MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
        }

        #endregion

        private class GarvanexGeoAccessControlMapIconItemUiProperties : GarvanexUiMapIconItemProperties<GarvanexAccessControlMapIconItem>
        {
            public GarvanexGeoAccessControlMapIconItemUiProperties(GarvanexAccessControlMapIconItem owner)
                : base(owner) { }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = @"UiProperties_LinkedResource_DisplayName", ResourceType = typeof(Resources), Order = 200)]
            [EditorControl(typeof(CustomRepositoryItem<GeneralSecurityLinkedResourceIdEditor>), true, true)]
            public int LinkedResourceId
            {
                get => Owner.LinkedResourceId;
                set
                {
                    Owner.LinkedResourceId = value;
                    // LinkedResourceId2 changes only when the new id is in the cache: id 57 of a
                    // color-source resource sets it to 57, a cached resource that is not a color
                    // source sets it to 0, and an id missing from the cache leaves it unchanged.
                    if (Globals.CurrentSession.DataReader.Cache.TryGetItem(value, out Resource linkedResource))
                    {
                        var resourceInfo = Globals.CurrentSession.DataReader.Cache.GetResourceInfo(value);
                        var linkedResourceIdInfoResource =
                            resourceInfo != null && resourceInfo.IsColorSource
                                ? value
                                : 0;
                        Owner.LinkedResourceId2 = linkedResourceIdInfoResource;
                    }
                    OnUpdated();
                }
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = @"GarvanexCameraUiProperties_LinkedIndicator", ResourceType = typeof(Resources), Order = 1700)]
            [EditorControl(typeof(CustomRepositoryItem<ColorSourceLinkedResourceIdEditor>), true, true)]
            public int LinkedResourceId2
            {
                get => Owner.LinkedResourceId2;
                set
                {
                    Owner.LinkedResourceId2 = value;
                    OnUpdated();
                }
            }

            [Category("Appearance")]
            [Display(Name = @"UiProperties_Coordinate", ResourceType = typeof(Resources), Order = 2000)]
            [UsedImplicitly]
            public GeoCoordinate Coordinate
            {
                // Converts between the item's point location and a geographic coordinate through
                // the scene bounds, so both directions need SceneData to be set.
                get => Owner.Location.PointToGeoCoordinate(Owner.SceneData.Bounds);
                set
                {
                    var newLocation = value.GeoCoordinateToPoint(Owner.SceneData.Bounds);
                    Owner.Location = newLocation;
                }
            }
        }
    }
}
