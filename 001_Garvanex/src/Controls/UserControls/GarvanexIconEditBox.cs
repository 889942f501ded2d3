using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// An icon text edit with a button at its right (typically "..." to pick the value).
    /// </summary>
    public class GarvanexIconTextEditButton : GarvanexEditButton<GarvanexIconTextEdit>
    {
        public GarvanexIconTextEditButton()
            : base(new CustomIconTextEditControl { Name = "IconTextEdit" })
        {
        }

        public GarvanexIconTextEdit IconTextEdit => Edit;
    }

    /// <summary>
    /// An icon text edit with a button, a caption and a description.
    /// </summary>
    public class GarvanexIconEditBox : GarvanexEditBox<GarvanexIconTextEditButton>
    {
        public GarvanexIconEditBox()
            : base(new GarvanexIconTextEditButton { Name = "GarvanexIconTextEditButton" })
        {
        }

        public GarvanexIconTextEditButton GarvanexIconTextEditButton => Edit;

        [DXCategory("Properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCustomIconTextEdit IconTextEditProperties => Edit.IconTextEdit.Properties;

        [DefaultValue(true)]
        public bool IsButtonVisible
        {
            get { return Edit.IsButtonVisible; }
            set { Edit.IsButtonVisible = value; }
        }

        /// <summary>
        /// The largest size of the button.
        /// </summary>
        public Size IconTextEditButtonMaximumSize
        {
            get { return Edit.SimpleButton.MaximumSize; }
            set { Edit.SimpleButton.MaximumSize = value; }
        }

        /// <summary>
        /// Whether the box keeps its own size instead of asking its parts for theirs.
        /// </summary>
        [DefaultValue(false)]
        public bool OverridePreferredSize { get; set; }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return OverridePreferredSize ? Size : base.GetPreferredSize(proposedSize);
        }
    }

    /// <summary>
    /// An icon edit box whose button shows a text of its own.
    /// </summary>
    public class GarvanexIconBox : GarvanexIconEditBox
    {
        [Localizable(true)]
        public string ButtonText
        {
            get { return Edit.ButtonText; }
            set { Edit.ButtonText = value; }
        }
    }
}
