using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Editors.CustomIconTextEdit;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A text edit that shows an image (an object's icon) beside its text.
    /// </summary>
    public class GarvanexIconTextEdit : GarvanexTextEdit
    {
        private readonly PictureBox _picture = new PictureBox { SizeMode = PictureBoxSizeMode.CenterImage, Width = 20, TabStop = false };

        public GarvanexIconTextEdit()
        {
            Controls.Add(_picture);
            UpdateImage();
        }

        public new RepositoryItemCustomIconTextEdit Properties => (RepositoryItemCustomIconTextEdit)base.Properties;

        /// <summary>
        /// The image shown beside the text (Properties.Image); bound one way from view models.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image Image
        {
            get { return Properties.Image; }
            set { Properties.Image = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCustomIconTextEdit();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            UpdateImage();
        }

        private void UpdateImage()
        {
            var properties = Properties;
            var alignment = properties.ImageHorizontalAlignment;
            bool shown = properties.Image != null && alignment != ImageHorizontalAlignment.None && alignment != ImageHorizontalAlignment.Popup;
            _picture.Image = properties.Image;
            _picture.Visible = shown;
            _picture.BackColor = MaskBox.BackColor;
            // Centred or left, the image goes before the text, which is always shown.
            _picture.Dock = alignment == ImageHorizontalAlignment.Right ? DockStyle.Right : DockStyle.Left;
            // The text box fills what the image leaves, so it is laid out last.
            MaskBox.BringToFront();
        }
    }
}
