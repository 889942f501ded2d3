using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// An editor under a caption and over a description: the wrapper's content is the edit,
    /// stretched to the wrapper's width up to EditMaximumSize.
    /// </summary>
    public abstract class GarvanexEditBox<TEdit> : DetailedLabel
        where TEdit : Control
    {
        protected GarvanexEditBox(TEdit edit)
        {
            Edit = edit;
            edit.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            edit.Margin = new Padding(0);
            Content = edit;
            AutoSize = true;
        }

        public TEdit Edit { get; }

        /// <summary>
        /// The largest size of the edit; a width of 0 lets it take the wrapper's width.
        /// </summary>
        public Size EditMaximumSize
        {
            get { return Edit.MaximumSize; }
            set { Edit.MaximumSize = value; }
        }
    }
}
