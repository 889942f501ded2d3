using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// An edit with a button at its right that can be hidden.
    /// </summary>
    public abstract class GarvanexEditButton<TEdit> : GarvanexXtraUserControl
        where TEdit : Control
    {
        private bool _isButtonVisible = true;

        protected GarvanexEditButton(TEdit edit)
        {
            Edit = edit;
            edit.Dock = DockStyle.Fill;
            SimpleButton = new GarvanexSimpleButton { Name = "SimpleButton", Text = "...", Dock = DockStyle.Right, Width = 30 };
            // The edit fills what the button leaves, so it goes first: docking handles it last.
            Controls.Add(edit);
            Controls.Add(SimpleButton);
            Height = edit.Height;
        }

        protected TEdit Edit { get; }

        public GarvanexSimpleButton SimpleButton { get; }

        [Localizable(true)]
        public string ButtonText
        {
            get { return SimpleButton.Text; }
            set { SimpleButton.Text = value; }
        }

        [DefaultValue(true)]
        public bool IsButtonVisible
        {
            get { return _isButtonVisible; }
            set
            {
                _isButtonVisible = value;
                SimpleButton.Visible = value;
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(Width, Edit.Height);
        }
    }

    /// <summary>
    /// A text edit with a button at its right.
    /// </summary>
    public class GarvanexTextEditButton : GarvanexEditButton<GarvanexTextEdit>
    {
        public GarvanexTextEditButton()
            : base(new GarvanexTextEdit { Name = "TextEdit" })
        {
            GarvanexControlProperties = new Helpers.GarvanexControlProperties(this);
        }

        public Helpers.GarvanexControlProperties GarvanexControlProperties { get; }

        public GarvanexTextEdit TextEdit => Edit;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexRepositoryItemTextEdit TextEditProperties => Edit.Properties;

        /// <summary>
        /// The largest size of the edit and its button together.
        /// </summary>
        public Size EditMaximumSize
        {
            get { return MaximumSize; }
            set { MaximumSize = value; }
        }
    }
}
