using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Text edit settings with the program's "changed value" background.
    /// </summary>
    public class GarvanexRepositoryItemTextEdit : RepositoryItemTextEdit
    {
        private bool _useChangedBackColor;

        /// <summary>
        /// Whether the edit shows the changed colour while its IsChanged is set.
        /// </summary>
        [DefaultValue(false)]
        public bool UseChangedBackColor
        {
            get { return _useChangedBackColor; }
            set { Set(ref _useChangedBackColor, value); }
        }
    }

    /// <summary>
    /// A text edit that takes the program's styles and can mark a changed value.
    /// </summary>
    public class GarvanexTextEdit : TextEdit
    {
        private readonly ChangedValueHighlight _highlight;

        public GarvanexTextEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
            _highlight = new ChangedValueHighlight(Properties.Appearance, () => Properties.UseChangedBackColor);
        }

        public new GarvanexRepositoryItemTextEdit Properties => (GarvanexRepositoryItemTextEdit)base.Properties;

        public GarvanexControlProperties GarvanexControlProperties { get; }

        /// <summary>
        /// Whether the value differs from the saved one; bound one way from the view model.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged
        {
            get { return _highlight.IsChanged; }
            set { _highlight.IsChanged = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new GarvanexRepositoryItemTextEdit();
        }
    }
}
