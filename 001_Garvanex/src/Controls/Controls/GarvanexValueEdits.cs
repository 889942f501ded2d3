using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A date edit that takes the program's styles.
    /// </summary>
    public class GarvanexDateEdit : DateEdit
    {
        public GarvanexDateEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
        }

        public GarvanexControlProperties GarvanexControlProperties { get; }
    }

    /// <summary>
    /// A time-of-day edit that takes the program's styles.
    /// </summary>
    public class GarvanexTimeEdit : TimeEdit
    {
        public GarvanexTimeEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
        }

        public GarvanexControlProperties GarvanexControlProperties { get; }
    }

    /// <summary>
    /// A time-span edit that takes the program's styles.
    /// </summary>
    public class GarvanexTimeSpanEdit : TimeSpanEdit
    {
        public GarvanexTimeSpanEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
        }

        public GarvanexControlProperties GarvanexControlProperties { get; }
    }

    /// <summary>
    /// A number edit that takes the program's styles.
    /// </summary>
    public class GarvanexSpinEdit : SpinEdit
    {
        public GarvanexSpinEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
        }

        public GarvanexControlProperties GarvanexControlProperties { get; }
    }

    /// <summary>
    /// A picture edit that takes the program's styles.
    /// </summary>
    public class GarvanexPictureEdit : PictureEdit
    {
        public GarvanexPictureEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
        }

        public GarvanexControlProperties GarvanexControlProperties { get; }
    }

    /// <summary>
    /// Font edit settings with the program's "changed value" background.
    /// </summary>
    public class GarvanexRepositoryItemFontEdit : RepositoryItemFontEdit
    {
        private bool _useChangedBackColor;

        [DefaultValue(false)]
        public bool UseChangedBackColor
        {
            get { return _useChangedBackColor; }
            set { Set(ref _useChangedBackColor, value); }
        }
    }

    /// <summary>
    /// A font-family edit that takes the program's styles.
    /// </summary>
    public class GarvanexFontEdit : FontEdit
    {
        public GarvanexFontEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
        }

        public new GarvanexRepositoryItemFontEdit Properties => (GarvanexRepositoryItemFontEdit)base.Properties;

        public GarvanexControlProperties GarvanexControlProperties { get; }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new GarvanexRepositoryItemFontEdit();
        }
    }

    /// <summary>
    /// Track bar settings with the program's "changed value" background.
    /// </summary>
    public class GarvanexRepositoryItemTrackBar : RepositoryItemTrackBar
    {
        private bool _useChangedBackColor;

        [DefaultValue(false)]
        public bool UseChangedBackColor
        {
            get { return _useChangedBackColor; }
            set { Set(ref _useChangedBackColor, value); }
        }
    }

    /// <summary>
    /// A track bar that can mark a changed value.
    /// </summary>
    public class GarvanexTrackBarControl : TrackBarControl
    {
        private readonly ChangedValueHighlight _highlight;

        public GarvanexTrackBarControl()
        {
            _highlight = new ChangedValueHighlight(Properties.Appearance, () => Properties.UseChangedBackColor);
        }

        public new GarvanexRepositoryItemTrackBar Properties => (GarvanexRepositoryItemTrackBar)base.Properties;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged
        {
            get { return _highlight.IsChanged; }
            set { _highlight.IsChanged = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new GarvanexRepositoryItemTrackBar();
        }
    }
}
