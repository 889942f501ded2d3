/*
 * GarvanexPolyline adds an id, a default title and scene-relative points to the overlay Polyline.
 * GarvanexPolylineUiProperties is the view model bound by PolylinePropertiesView. Its Color and
 * Title setters write to the owner polyline and then call RaiseUpdated, and its delete command
 * removes the owner via the VideoAnalyticsViewModel. GarvanexCounter extends the overlay Counter:
 * its Title is rebuilt from the linked resource id whenever that id changes, it converts location
 * and size to and from scene-relative values, and it clones itself with its id and link.
 */
using System;
using System.Linq;
using System.Windows;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.D2D;
using Garvanex.D2D.VideoOverlay;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SharpDX;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;

using System.Dynamic;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors

{
    class GarvanexPolyline : Polyline, IUiPropertiesProvider
    {
        private IUiProperties _uiProperties;
        public string DefaultTitle { get; set; }
        public string Id { get; set; }


        /// <summary>
        /// Like the polygon, the points are converted against the scene bounds size, and setting
        /// them replaces the whole array.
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

    [View(typeof(PolylinePropertiesView))]
    class GarvanexPolylineUiProperties : ChangeableViewModel, IUiProperties
    {
        public event EventHandler Updated;
        private readonly VideoAnalyticsViewModel _videoAnalyticsViewModel;

        public GarvanexPolylineUiProperties(GarvanexPolyline owner, VideoAnalyticsViewModel videoAnalyticsViewModel)
        {
            Owner = owner;
            _videoAnalyticsViewModel = videoAnalyticsViewModel;

            this.SetCommand(x => x.DeleteCommand, new HardCommand(() =>
            {
                videoAnalyticsViewModel.RemoveItem(owner);
            }));
        }



        [NotifyPropertyChanged(false)]
        public System.Drawing.Color Color
        {
            get
            {
                // The getter returns an opaque colour for the editor, and the setter keeps the
                // polyline's existing alpha, rescaled to 0..1, while replacing only RGB.
                return System.Drawing.Color.FromArgb(255, Owner.Color.ToColor());
            }
            set
            {
                Owner.Color = new Color(value.ToColor().ToColor3(), Owner.Color.A / 255f);
                RaiseUpdated();
            }
        }

        public ICommand DeleteCommand
        {
            get;
            private set;
        }

        public GarvanexPolyline Owner { get; private set; }


        [NotifyPropertyChanged(false)]

        public string Title
        {
            get
            {
                return Owner.Title;
            }
            set
            {
                // Surrounding whitespace is trimmed. Blank input falls back to DefaultTitle, so
                // the title can be reset by clearing the box.
                value = value?.Trim();

                if (String.IsNullOrWhiteSpace(value))
                    value = Owner.DefaultTitle;

                Owner.Title = value;
                RaiseUpdated();
            }
        }

        /// <summary>
        /// The image tag in this text is why the view gives its type label an image collection.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Type => DxHtmlTools.AppendImageTag("", ImageType.LoiteringLine) + " " + Resources.GarvanexPolylinelUiProperties_Type_Polyline;

        IUiPropertiesProvider IUiProperties.Owner
        {
            get
            {
                return Owner;
            }
        }

        public bool Fix()
        {
            return true;
        }

        public void UpdateOwner()
        {
        }



        public void RaiseUpdated()
        {
            Update();

            OnUpdated();
        }

        protected virtual void OnUpdated()
        {
            Updated?.Invoke(this, EventArgs.Empty);
        }
    }

    class GarvanexCounter : Garvanex.D2D.VideoOverlay.Counter, IUiPropertiesProvider
    {
        private int _linkedResourceId;
        private IUiProperties _uiProperties;

        public GarvanexCounter()
        {
            // LinkedResourceId is still 0 at this point, so the initial Title is the formatter's
            // output for 0.
            UpdateTitle();
        }


        public GarvanexCounter(GarvanexCounter other)
            :
            base(other)
        {
            // Assigning LinkedResourceId through its setter recomputes Title from the copied id.
            // The copy does not take the source's UI properties and starts with none.
            Id = other.Id;
            LinkedResourceId = other.LinkedResourceId;
        }

        public string DefaultTitle
        {
            get
            {
                // Built from Id and not localized. For example, Id 3 gives "Counter 3".
                return String.Format("Counter {0}", Id);
            }
        }

        public int Id { get; set; }

        public int LinkedResourceId
        {
            get
            {
                return _linkedResourceId;
            }
            set
            {
                _linkedResourceId = value;

                // Every assignment, even to the same value, rebuilds Title.
                UpdateTitle();
            }
        }

        public new Vector2 RelativeLocation
        {
            get
            {
                // Hides the base RelativeLocation with new, so only code typed as GarvanexCounter
                // uses this scene-bounds conversion.
                return Location.ToRelative(SceneData.Bounds.Size).ToVector2();
            }
            set
            {
                // X and Y are taken as relative coordinates and converted back to absolute scene
                // coordinates.
                Location = new Point(value.X, value.Y).ToAbsolute(SceneData.Bounds.Size);
            }
        }

        public new SharpDX.Size2F RelativeSize
        {
            get
            {
                return Size.ToRelative(SceneData.Bounds.Size).ToSize2F();
            }

            set
            {
                Size = value.ToSize().ToAbsolute(SceneData.Bounds.Size);
            }
        }

        public IUiProperties GetUiProperties()
        {
            return _uiProperties;
        }

        public override object Clone()
        {
            // Clones stay GarvanexCounter and keep Id and LinkedResourceId, through the copy
            // constructor.
            return new GarvanexCounter(this);
        }

        public override string GetDisplayText()
        {
            // When no label is set, the header is null and only the "#####" line is shown. When a
            // label is set but empty, the header is the resource name formatted without its id.
            // Otherwise the header is Label itself, placed on its own line above "#####".
            var header = IsLabelSet ? (String.IsNullOrEmpty(Label) ? LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameNoIdFormatter) : Label) : null;

            return
                header == null
                    ? "#####"
                    : header + Environment.NewLine + "#####";
        }

        public void SetUiProperties(IUiProperties properties)
        {
            _uiProperties = properties;
        }

        private void UpdateTitle()
        {
            // Title uses the formatter that includes the id, unlike the no-id formatter used for
            // the display text header.
            Title = LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
        }
    }
}
