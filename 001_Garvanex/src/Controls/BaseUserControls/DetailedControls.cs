using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.BaseUserControls
{
    /// <summary>
    /// The base of the editor boxes: an editor under its caption label and over its description
    /// label (see EditorWrapper); views read a box's caption through it to name the field in
    /// messages.
    /// </summary>
    public class DetailedLabel : EditorWrapper
    {
    }

    /// <summary>
    /// A check edit whose text is the caption, with a description under it.
    /// </summary>
    public class DetailedCheckbox : CheckedEditorWrapper
    {
        public GarvanexCheckEdit Edit => CheckEdit;

        [DefaultValue(false)]
        public bool Checked
        {
            get { return CheckEdit.Checked; }
            set { CheckEdit.Checked = value; }
        }

        public CheckStyles CheckStyle
        {
            get { return CheckEdit.Properties.CheckStyle; }
            set { CheckEdit.Properties.CheckStyle = value; }
        }
    }
}
