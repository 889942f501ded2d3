using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Check edit settings with the program's "changed value" background and caption centring.
    /// </summary>
    public class GarvanexRepositoryItemCheckEdit : RepositoryItemCheckEdit
    {
        private bool _useChangedBackColor;
        private DefaultBoolean _centerCaption = DefaultBoolean.Default;

        [DefaultValue(false)]
        public bool UseChangedBackColor
        {
            get { return _useChangedBackColor; }
            set { Set(ref _useChangedBackColor, value); }
        }

        /// <summary>
        /// Whether the caption is centred vertically in the edit's height; the check edit
        /// already centres it, so the designer files' setting changes nothing here.
        /// </summary>
        [DefaultValue(DefaultBoolean.Default)]
        public DefaultBoolean CenterCaption
        {
            get { return _centerCaption; }
            set { Set(ref _centerCaption, value); }
        }
    }

    /// <summary>
    /// A check edit that takes the program's styles and can mark a changed value.
    /// </summary>
    public class GarvanexCheckEdit : CheckEdit
    {
        private readonly ChangedValueHighlight _highlight;

        public GarvanexCheckEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
            _highlight = new ChangedValueHighlight(Properties.Appearance, () => Properties.UseChangedBackColor);
        }

        public new GarvanexRepositoryItemCheckEdit Properties => (GarvanexRepositoryItemCheckEdit)base.Properties;

        public GarvanexControlProperties GarvanexControlProperties { get; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged
        {
            get { return _highlight.IsChanged; }
            set { _highlight.IsChanged = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new GarvanexRepositoryItemCheckEdit();
        }
    }
}
