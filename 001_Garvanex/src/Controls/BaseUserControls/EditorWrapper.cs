/*
 * Wraps an editor between a caption label and a gray description label in a one-column, three-row
 * table: the caption is in row 0, the hosted control in row 1 and the description in row 2. A
 * control added directly to the wrapper is moved into row 1 by the ControlAdded handler through
 * the Content setter, which replaces whatever was there before.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Ui;

namespace Garvanex.Controls.BaseUserControls
{
    using System.Drawing;
    using System.ComponentModel;

    [Designer(typeof(ParentControlDesigner))]
    public partial class EditorWrapper : GarvanexXtraUserControl
    {
        protected Controls.GarvanexLabel _descriptionLabel;
        protected Controls.GarvanexLabel _captionLabel;

        public EditorWrapper()
        {
            InitializeComponent();
            // Hooked after InitializeComponent so the designer's Controls.Add(_table) is not taken
            // as content.
            ControlAdded += Editor_ControlAdded;
        }

        #region Properties

        [UsedImplicitly, Localizable(true)]
        public string Description
        {
            get { return _descriptionLabel.Text; }
            set { _descriptionLabel.Text = value; }
        }

        [UsedImplicitly, Localizable(true)]
        public string Caption
        {
            get { return _captionLabel.Text; }
            set { _captionLabel.Text = value; }
        }

        public DevExpress.XtraEditors.LabelControl DescriptionLabel
        {
            get { return _descriptionLabel; }
        }

        public DevExpress.XtraEditors.LabelControl CaptionLabel
        {
            get { return _captionLabel; }
        }

        [UsedImplicitly, DefaultValue(true)]
        public bool IsDescriptionVisible
        {
            get { return _descriptionLabel.Visible; }
            set { _descriptionLabel.Visible = value; }
        }

        [UsedImplicitly, DefaultValue(true)]
        public bool IsCaptionVisible
        {
            get { return _captionLabel.Visible; }
            set { _captionLabel.Visible = value; }
        }

        [UsedImplicitly, DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Control Content
        {
            // The content is read back from cell (0, 1) and is null when that cell is empty.
            get { return _table.GetControlFromPosition(0, 1); }
            set
            {
                var oldContents = Content;
                if (oldContents == value) return;
                // The replaced control is removed from the table and left without a parent.
                if (oldContents != null)
                    _table.Controls.Remove(oldContents);
                if (value != null)
                    _table.Controls.Add(value, 0, 1);
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // The preferred size is the table's, so the wrapper auto-sizes to its rows.
            return _table.GetPreferredSize(proposedSize);
        }

        #endregion

        #region Instance Methods

        private async void Editor_ControlAdded(object sender, ControlEventArgs e)
        {
            // In design mode, Task.Yield resumes the rest of this method on a later turn of the UI
            // message loop, after the current add has completed. At run time the control moves
            // into the table at once.
            if (this.IsDesignMode())
                await Task.Yield();
            Content = e.Control;
        }

        #endregion
    }
}
