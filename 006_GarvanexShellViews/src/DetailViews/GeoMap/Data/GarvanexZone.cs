/*
 * Ties a zone shape on the map to a server-side CentralServer.MapItem record in the same way as
 * the access-control icon, adding an indicator-color flag. Initialize attaches the record, gives a
 * default title numbered by the count of zones only, restores layout from UIData, and clears the
 * indicator id when indicator color is off. The nested property-grid class lets the title be
 * edited directly and keeps UseIndicatorColor in step with LinkedResourceId2 on every edit.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Garvanex.Controls.CustomRepositoryItem.Generic;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Ui;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Data;
using Garvanex.Maps;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Map.Editors.ResourceIdEditor;
using CentralServer;

#pragma warning disable 1591
namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data
{
    public class GarvanexZone : Zone, IGarvanexMapObject
    {
        public bool IsCloneable { get; } = true;

        #region IGarvanexAccessControlMapItem Members

        public ICSObject CSObject => MapItem;

        public void UpdateCSObject(MapData scene)
        {
            MapItem.UIData = GetUiData(scene);
        }

        #endregion

        public GarvanexZone() { }

        /// <summary>
        /// Unlike the icon item, this copy also carries Title across explicitly, so a renamed zone
        /// keeps its name when cloned.
        /// </summary>
        public GarvanexZone(GarvanexZone other)
            : base(other)
        {
            DefaultTitle = other.DefaultTitle;
            MapItem = other.MapItem;
            Title = other.Title;
        }

        public string DefaultTitle { get; set; }

        /// <summary>
        /// Setter rewrites Title through UpdateTitle, which replaces any title entered by hand.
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

        public int LinkedResourceId2
        {
            get => MapItem.LinkedResourceId2;
            set => MapItem.LinkedResourceId2 = value;
        }

        public CentralServer.MapItem MapItem { get; private set; }

        public void Initialize(MapData data, CentralServer.MapItem mapItem)
        {
            MapItem = mapItem;
            // Only Zone items are counted: with 2 zones on the map the format receives 3, whatever
            // other items exist.
            DefaultTitle = string.Format(Maps.Properties.Resources.Zone_DefaultTitle_Format, data.GetAllItems().OfType<Zone>().Count() + 1);
            UpdateTitle();

            if (!string.IsNullOrWhiteSpace(mapItem.UIData))
                SetUiData(data, mapItem.UIData);
            // Checked after the UIData is applied; with indicator color off, any indicator id left
            // on the record is cleared to 0.
            if (!UseIndicatorColor)
                LinkedResourceId2 = 0;
        }

        public override object Clone()
        {
            return new GarvanexZone(this);
        }

        protected override IUiProperties CreateUiProperties()
        {
            return new GarvanexZoneUiProperties(this);
        }

        /// <summary>
        /// Sets only the title; zones have no icon to refresh here.
        /// </summary>
        private void UpdateTitle()
        {
            Title = MapItem.LinkedResourceId == 0
                ? DefaultTitle
                : MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
        }

        private class GarvanexZoneUiProperties : GarvanexUiMapShapeItemProperties<GarvanexZone>
        {
            public GarvanexZoneUiProperties(GarvanexZone owner)
                : base(owner) { }

            /// <summary>
            /// Free-text title; it stays until LinkedResourceId is set again, which overwrites it.
            /// </summary>
            [Category("Appearance")]
            [Display(Name = @"GarvanexUiProperties_Title", ResourceType = typeof(Resources), Order = 100)]
            [UsedImplicitly]
            public string Title
            {
                get => Owner.Title;
                set
                {
                    Owner.Title = value;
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
                    // A nonzero indicator id switches indicator color on and 0 switches it off, so
                    // the two never disagree after an edit.
                    Owner.UseIndicatorColor = value != 0;

                    OnUpdated();
                }
            }

            [UsedImplicitly]
            [Category("Appearance")]
            [Display(Name = @"UiProperties_LinkedResource_DisplayName", ResourceType = typeof(Resources), Order = 150)]
            [EditorControl(typeof(CustomRepositoryItem<GeneralLinkedResourceIdEditor>), true, true)]
            public int LinkedResourceId
            {
                get => Owner.LinkedResourceId;
                set
                {
                    Owner.LinkedResourceId = value;
                    // Same rule as the indicator editor: a cached color-source resource becomes
                    // the indicator and turns the color on, a cached non-color-source resource
                    // sets both to 0/false, and an id not in the cache leaves both unchanged.
                    if (Globals.CurrentSession.DataReader.Cache.TryGetItem(value, out Resource linkedResource))
                    {
                        var resourceInfo = Globals.CurrentSession.DataReader.Cache.GetResourceInfo(value);
                        var linkedResourceIdInfoResource =
                            resourceInfo != null && resourceInfo.IsColorSource
                                ? value
                                : 0;
                        Owner.LinkedResourceId2 = linkedResourceIdInfoResource;
                        Owner.UseIndicatorColor = linkedResourceIdInfoResource != 0;
                    }
                    OnUpdated();
                }
            }
        }
    }
}
