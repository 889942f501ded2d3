using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Memo settings with the program's "changed value" background and a height in lines.
    /// </summary>
    public class GarvanexRepositoryItemMemoEdit : RepositoryItemMemoEdit
    {
        private bool _useChangedBackColor;
        private int _preferredHeightLinesCount;

        [DefaultValue(false)]
        public bool UseChangedBackColor
        {
            get { return _useChangedBackColor; }
            set { Set(ref _useChangedBackColor, value); }
        }

        /// <summary>
        /// How many lines of text the memo is tall; 0 leaves its height alone.
        /// </summary>
        [DefaultValue(0)]
        public int PreferredHeightLinesCount
        {
            get { return _preferredHeightLinesCount; }
            set { Set(ref _preferredHeightLinesCount, value); }
        }
    }

    /// <summary>
    /// A memo that takes the program's styles, can mark a changed value and sizes its height to
    /// a number of lines.
    /// </summary>
    public class GarvanexMemoEdit : MemoEdit
    {
        private readonly ChangedValueHighlight _highlight;

        public GarvanexMemoEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
            _highlight = new ChangedValueHighlight(Properties.Appearance, () => Properties.UseChangedBackColor);
        }

        public new GarvanexRepositoryItemMemoEdit Properties => (GarvanexRepositoryItemMemoEdit)base.Properties;

        public GarvanexControlProperties GarvanexControlProperties { get; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged
        {
            get { return _highlight.IsChanged; }
            set { _highlight.IsChanged = value; }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var size = base.GetPreferredSize(proposedSize);
            int lines = Properties.PreferredHeightLinesCount;
            return lines > 0 ? new Size(size.Width, LinesHeight(lines)) : size;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new GarvanexRepositoryItemMemoEdit();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            int lines = Properties.PreferredHeightLinesCount;
            if (lines > 0)
            {
                Height = LinesHeight(lines);
            }
        }

        /// <summary>
        /// The lines' text height plus the text box's border and inner margins.
        /// </summary>
        private int LinesHeight(int lines)
        {
            return lines * Font.Height + (MaskBox.Height - MaskBox.ClientSize.Height) + 4;
        }
    }
}
