// Stand-in for the DevExpress picture and track-bar repository items (DevExpress can't be had here).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Holds the settings of picture edits and track-bar edits; adding, removing or clearing
    /// track-bar labels, or changing the label appearance, raises PropertiesChanged in the same way
    /// as the setters, and is held back between BeginInit and EndInit.
    /// </summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode _sizeMode;
        private ContentAlignment _pictureAlignment = ContentAlignment.MiddleCenter;

        public PictureSizeMode SizeMode
        {
            get { return _sizeMode; }
            set { Set(ref _sizeMode, value); }
        }

        public ContentAlignment PictureAlignment
        {
            get { return _pictureAlignment; }
            set { Set(ref _pictureAlignment, value); }
        }

        public InterpolationMode PictureInterpolationMode { get; set; } = InterpolationMode.Default;

        /// <summary>
        /// Whether right-click offers a menu; the stand-in's menu copies the picture.
        /// </summary>
        public bool ShowMenu { get; set; } = true;

        public DefaultBoolean ShowZoomSubMenu { get; set; } = DefaultBoolean.Default;
    }

    public class TrackBarLabel
    {
        public string Label { get; set; }

        public int Value { get; set; }
    }

    public class TrackBarLabelCollection : Collection<TrackBarLabel>
    {
        internal event EventHandler Changed;

        public void AddRange(TrackBarLabel[] labels)
        {
            foreach (var label in labels)
            {
                Add(label);
            }
        }

        protected override void InsertItem(int index, TrackBarLabel item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int _minimum;
        private int _maximum = 10;
        private int _largeChange = 5;
        private int _tickFrequency = 1;
        private bool _showLabels;

        public RepositoryItemTrackBar()
        {
            Labels.Changed += (sender, e) => OnPropertiesChanged();
            LabelAppearance.Changed += (sender, e) => OnPropertiesChanged();
        }

        public int Minimum
        {
            get { return _minimum; }
            set { Set(ref _minimum, value); }
        }

        public int Maximum
        {
            get { return _maximum; }
            set { Set(ref _maximum, value); }
        }

        public int LargeChange
        {
            get { return _largeChange; }
            set { Set(ref _largeChange, value); }
        }

        public int TickFrequency
        {
            get { return _tickFrequency; }
            set { Set(ref _tickFrequency, value); }
        }

        public bool ShowLabels
        {
            get { return _showLabels; }
            set { Set(ref _showLabels, value); }
        }

        public TrackBarLabelCollection Labels { get; } = new TrackBarLabelCollection();

        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();

        public bool ShowValueToolTip { get; set; }

        public bool AutoSize { get; set; } = true;

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}
