/*
 * GarvanexPolygon adds an id, a default title, timing and threshold settings, and scene-relative
 * points to the overlay Polygon. GarvanexPolygonUiProperties is the editable facade the polygon
 * properties view binds to. Each setter writes straight through to the Owner polygon and then
 * calls RaiseUpdated, which runs the base Update and fires Updated. The delete command removes the
 * owner through the VideoAnalyticsViewModel passed to the constructor.
 */
using System;
using System.Linq;
using System.Windows;
using Garvanex.D2D;
using Garvanex.D2D.VideoOverlay;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Tools;
using Garvanex.Shell.Properties;
using SharpDX;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    class GarvanexPolygon : Polygon, IUiPropertiesProvider
    {
        private IUiProperties _uiProperties;
        /// <summary>
        /// These members hide the base ones with new, so only code typed as GarvanexPolygon, such
        /// as the UI properties' Owner, sees these defaults. The two times are in milliseconds.
        /// </summary>
        public new int ObjectPresenceTime { get; set; } = 1000;
        public new int ObjectAbsenceTime { get; set; } = 1000;
        public new int ObjectIntersectionThreshold { get; set; } = 50;

        public string DefaultTitle { get; set; }
        public string Id { get; set; }

        /// <summary>
        /// Converts every point against the scene bounds size. The setter replaces the whole Points
        /// array, so SceneData.Bounds must already be set.
        /// </summary>
        public Point[] RelativePoints
        {
            get
            {
                return Points.Select(x => x.ToRelative(SceneData.Bounds.Size)).ToArray();
            }
            set
            {
                Points = value.Select(x => x.ToAbsolute(SceneData.Bounds.Size)).ToArray();
            }
        }

        public IUiProperties GetUiProperties()
        {
            return _uiProperties;
        }

        public void SetUiProperties(IUiProperties uiProperties)
        {
            _uiProperties = uiProperties;
        }
        
    }

    [View(typeof(PolygonPropertiesView))]
    class GarvanexPolygonUiProperties : ChangeableViewModel, IUiProperties
    {
        public event EventHandler Updated;

        private readonly VideoAnalyticsViewModel _vaVm;

        public GarvanexPolygonUiProperties(GarvanexPolygon owner, VideoAnalyticsViewModel vaVm)
        {
            Owner = owner;
            _vaVm = vaVm;

            // The command closes over owner and vaVm, so a delete removes this exact polygon from
            // that view model.
            this.SetCommand(x => x.DeleteCommand, new HardCommand(() =>
            {
                vaVm.RemoveItem(owner);
            }));
        }

        [NotifyPropertyChanged(false)]
        public System.Drawing.Color BackColor
        {
            get
            {
                // Alpha is forced to 255 so the colour editor shows an opaque colour. Opacity is
                // edited separately through BackOpacity.
                return System.Drawing.Color.FromArgb(255, Owner.BackColor.ToColor());
            }
            set
            {
                // Only RGB comes from the editor; the current alpha byte is rescaled to 0..1 and
                // kept. For example, alpha 128 stays 128/255.
                Owner.BackColor = new Color(value.ToColor().ToColor3(), Owner.BackColor.A / 255f);
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public double ObjectAbsenceTime
        {
            // Stored as milliseconds and shown as seconds: the default 1000 reads as 1.0, and
            // writing 2.5 stores 2500. The int cast truncates any fraction of a millisecond.
            get => Owner.ObjectAbsenceTime / 1000.0;
            set
            {
                Owner.ObjectAbsenceTime = (int)(value * 1000);
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public double ObjectPresenceTime
        {
            get => Owner.ObjectPresenceTime / 1000.0;
            set
            {
                Owner.ObjectPresenceTime = (int)(value * 1000);
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public int ObjectIntersectionThreshold
        {
            get
            {
                return Owner.ObjectIntersectionThreshold;
            }
            set
            {
                Owner.ObjectIntersectionThreshold = value;
                RaiseUpdated();
            }
        }

        public ICommand DeleteCommand
        {
            get;
            private set;
        }

        [NotifyPropertyChanged(false)]
        public byte BackOpacity
        {
            get
            {
                return Owner.BackColor.A;
            }
            set
            {
                // The byte 0..255 becomes a float alpha 0..1 while the RGB part is kept. For
                // example, 51 gives 0.2.
                Owner.BackColor = new Color(Owner.BackColor.ToColor3(), value / 255f);

                RaiseUpdated();
            }
        }

        public GarvanexPolygon Owner { get; private set; }

        [NotifyPropertyChanged(false)]

        public string Title
        {
            get
            {
                return Owner.Title;
            }
            set
            {
                // Surrounding whitespace is trimmed. Null, empty or blank input reverts to the
                // owner's DefaultTitle.
                value = value?.Trim();

                if (String.IsNullOrWhiteSpace(value))
                    value = Owner.DefaultTitle;

                Owner.Title = value;
                RaiseUpdated();
            }
        }

        /// <summary>
        /// An HTML image tag plus localized text, rendered by a label that allows HTML strings.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Type => DxHtmlTools.AppendImageTag("", ImageType.LoiteringPolygon) + " " + Resources.GarvanexPolygonlUiProperties_Type_Polygon;

        IUiPropertiesProvider IUiProperties.Owner
        {
            get
            {
                return Owner;
            }
        }

        public void UpdateOwner()
        {            
        }

        public bool Fix()
        {
            return true;            
        }

        public void RaiseUpdated()
        {
            // Update runs first, so Updated listeners see the view model after the base update.
            Update();

            OnUpdated();
        }

        protected virtual void OnUpdated()
        {
            Updated?.Invoke(this, EventArgs.Empty);
        }
    }

    
}
