/*
 * Lets the properties panel edit one GarvanexCounter over the video, keeping no state of its own.
 * Each property reads from and writes to the counter, and each setter then calls RaiseUpdated. In
 * the editor, the handler of Updated copies the counter's title onto its overlay shape and
 * refreshes that row of the list. Delete goes through the editor's RemoveItem, which takes the
 * counter out of the scene and its shape out of the list.
 */
using System;
using CentralServer;
using Garvanex.D2D;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Tools;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using SharpDX;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    /// <summary>
    /// View model of CounterPropertiesView, editing one counter over the video.
    /// </summary>
    [View(typeof(CounterPropertiesView))]
    class GarvanexCounterUiProperties : ChangeableViewModel, IUiProperties
    {
        public event EventHandler Updated;

        public GarvanexCounterUiProperties(GarvanexCounter owner, VideoAnalyticsViewModel videoAnalyticsViewModel)
        {
            Owner = owner;

            // The captured counter is what RemoveItem matches by reference against each shape's
            // properties Owner, so that both the scene item and its shape are removed.
            this.SetCommand(x => x.DeleteCommand, new HardCommand(() => videoAnalyticsViewModel.RemoveItem(owner)));
            // The picked id goes through the LinkedResourceId setter, so picking a resource also
            // raises Updated.
            this.SetCommand(x => x.SelectResourceIdCommand, Utils.CreateSelectResourceCommand<Resource>(() => LinkedResourceId, x => LinkedResourceId = x, true));
        }

        public ICommand DeleteCommand { get; private set; }

        /// <summary>
        /// Picks the resource whose count the counter shows; its title becomes the counter's.
        /// </summary>
        public ICommand SelectResourceIdCommand { get; private set; }

        public GarvanexCounter Owner { get; private set; }

        /// <summary>
        /// The editor finds the counter through this Owner when saving items and when removing one.
        /// </summary>
        IUiPropertiesProvider IUiProperties.Owner => Owner;

        [NotifyPropertyChanged(false)]
        public string Type => DxHtmlTools.AppendImageTag("", ImageType.Counter) + " " + Resources.GarvanexCounterUiProperties_Type_Counter;

        /// <summary>
        /// The text's colour, shown opaque; the opacity is ForeOpacity.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public System.Drawing.Color ForeColor
        {
            get => System.Drawing.Color.FromArgb(255, Owner.ForeColor.ToColor());
            set
            {
                // Only the colour changes here: the counter's current alpha (0–255) is kept and
                // passed scaled to 0–1, so an alpha of 128 stays at about 0.5.
                Owner.ForeColor = new Color(value.ToColor().ToColor3(), Owner.ForeColor.A / 255f);
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public byte ForeOpacity
        {
            get => Owner.ForeColor.A;
            set
            {
                // The colour is kept and only the alpha is replaced: 255 gives 1.0 (opaque) and 0
                // gives 0.
                Owner.ForeColor = new Color(Owner.ForeColor.ToColor3(), value / 255f);
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsLabelSet
        {
            get => Owner.IsLabelSet;
            set
            {
                Owner.IsLabelSet = value;
                RaiseUpdated();
            }
        }

        /// <summary>
        /// The label line; left empty, the counter shows its resource's name there.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Label
        {
            get => Owner.Label;
            set
            {
                Owner.Label = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public int LinkedResourceId
        {
            get => Owner.LinkedResourceId;
            set
            {
                Owner.LinkedResourceId = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public string FontName
        {
            get => Owner.FontName;
            set
            {
                Owner.FontName = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public float FontSize
        {
            get => Owner.FontSize;
            set
            {
                Owner.FontSize = value;
                RaiseUpdated();
            }
        }

        /// <summary>
        /// Update runs before Updated fires, so the panel shows the new values when the scene
        /// draws the counter again.
        /// </summary>
        public void RaiseUpdated()
        {
            Update();
            // The editor's handler copies the counter's title onto the shape, so a new label or
            // resource shows in the list.
            Updated?.Invoke(this, EventArgs.Empty);
        }
    }
}
