using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Colour edit settings with the program's "changed value" background.
    /// </summary>
    public class GarvanexRepositoryItemColorEdit : RepositoryItemColorEdit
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
    /// A colour edit that takes the program's styles and can mark a changed value.
    /// </summary>
    public class GarvanexColorEdit : ColorEdit
    {
        private readonly ChangedValueHighlight _highlight;

        public GarvanexColorEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
            _highlight = new ChangedValueHighlight(Properties.Appearance, () => Properties.UseChangedBackColor);
        }

        public new GarvanexRepositoryItemColorEdit Properties => (GarvanexRepositoryItemColorEdit)base.Properties;

        public GarvanexControlProperties GarvanexControlProperties { get; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged
        {
            get { return _highlight.IsChanged; }
            set { _highlight.IsChanged = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new GarvanexRepositoryItemColorEdit();
        }
    }

    /// <summary>
    /// A colour edit whose colours are opaque: a colour given or picked with transparency is
    /// taken without it.
    /// </summary>
    public class GarvanexSolidColorEdit : GarvanexColorEdit
    {
        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value is Color color && !color.IsEmpty && color.A != 255 ? Color.FromArgb(255, color) : value; }
        }
    }
}
