using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A text edit with a caption and a description.
    /// </summary>
    public class GarvanexTextBox : GarvanexEditBox<GarvanexTextEdit>
    {
        public GarvanexTextBox()
            : base(new GarvanexTextEdit { Name = "TextEdit" })
        {
        }

        public GarvanexTextEdit TextEdit => Edit;

        [DXCategory("Properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexRepositoryItemTextEdit TextEditProperties => Edit.Properties;
    }

    /// <summary>
    /// A multi-line text edit with a caption and a description.
    /// </summary>
    public class GarvanexMemoBox : GarvanexEditBox<GarvanexMemoEdit>
    {
        public GarvanexMemoBox()
            : base(new GarvanexMemoEdit { Name = "MemoEdit" })
        {
        }

        public GarvanexMemoEdit MemoEdit => Edit;

        [DXCategory("Properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexRepositoryItemMemoEdit MemoEditProperties => Edit.Properties;
    }
}
