/*
 * Lays out a check box, a hosted editor and a gray description label in a one-column, three-row
 * table: the check box is in row 0, the hosted control in row 1 and the description in row 2. A
 * control placed directly on the wrapper is moved into row 1 through the Content setter, which
 * replaces any earlier one. When UseControlMargin is on, the description's left margin follows the
 * hosted control's left margin and visibility. Handlers that Content attaches and detaches keep
 * that margin current.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Annotations;

namespace Garvanex.Controls.BaseUserControls
{
    using System.Drawing;
    using System.ComponentModel;
    using DevExpress.XtraEditors;

    [Designer(typeof(ParentControlDesigner))]
    public partial class CheckedEditorWrapper : GarvanexXtraUserControl
    {
        #region Instance Fields

        private bool _useControlMargin;

        #endregion

        #region Characteristics

        [UsedImplicitly, Localizable(true)]
        public string Description
        {
            get { return _descriptionLabel.Text; }
            set { _descriptionLabel.Text = value; }
        }

        [UsedImplicitly, Localizable(true)]
        public string Caption
        {
            get { return CheckEdit.Text; }
            set { CheckEdit.Text = value; }
        }

        /// <summary>
        /// Включен ли отступ метки выравнивается относительно контрола, размещенного в ней.
        /// </summary>
        [DefaultValue(false)]
        public bool UseControlMargin
        {
            get { return _useControlMargin; }
            set
            {
                // Only a real change does anything. Turning the option on recomputes the margin at
                // once, while turning it off keeps whatever left margin was last applied.
                if (_useControlMargin != value)
                {
                    _useControlMargin = value;
                    if (_useControlMargin)
                        UpdateLabelMargin();
                }
            }
        }


        /// <summary>
        /// Content serialization makes the designer write the inner property values of the check
        /// box's repository item, not a new object.
        /// </summary>
        [DXCategory("Properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexRepositoryItemCheckEdit CheckEditProperties
        {
            get { return CheckEdit.Properties; }
        }

        public LabelControl DescriptionLabel
        {
            get { return _descriptionLabel; }
        }

        public GarvanexCheckEdit CheckEdit
        {
            get { return _checkEdit; }
        }

        [UsedImplicitly, DefaultValue(true)]
        public bool IsDescriptionVisible
        {
            get { return _descriptionLabel.Visible; }
            set { _descriptionLabel.Visible = value; }
        }

        [UsedImplicitly, DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Control Content
        {
            // The hosted control is whatever occupies column 0, row 1 of the table, or null when
            // that cell is empty.
            get { return _table.GetControlFromPosition(0, 1); }
            set
            {
                var oldContents = Content;
                if (oldContents == value) return;
                // Handlers come off the old control before it leaves the table, so it no longer
                // drives this label's margin. Remove leaves it without a parent but does not
                // dispose it.
                if (oldContents != null)
                {
                    oldContents.VisibleChanged -= OnControlPropertyChanged;
                    oldContents.MarginChanged -= OnControlPropertyChanged;
                    _table.Controls.Remove(oldContents);
                }
                if (value != null)
                {
                    _table.Controls.Add(value, 0, 1);
                }
                if (value != null) value.BringToFront();
                // Assigning Content does not recompute the label margin by itself. Only later
                // Visible or Margin changes of the new control, or switching UseControlMargin on,
                // do that.
                if (value != null)
                {
                    value.VisibleChanged += OnControlPropertyChanged;
                    value.MarginChanged += OnControlPropertyChanged;
                }
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // The preferred size is the table's, so the wrapper auto-sizes to its three stacked
            // rows.
            return _table.GetPreferredSize(proposedSize);
        }

        #endregion

        #region Instance Methods

        public CheckedEditorWrapper()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, so the designer's own Controls.Add(_table) is
            // not routed into Content. Every later direct child becomes the new content.
            ControlAdded += DetailedLabel_ControlAdded;
        }

        private void DetailedLabel_ControlAdded(object sender, ControlEventArgs e)
        {
            Content = e.Control;
        }

        private void OnControlPropertyChanged(object sender, System.EventArgs e)
        {
            var control = (Control) sender;

            // With the option off, the content's Visible and Margin changes leave the label alone.
            if (!UseControlMargin) return;
            UpdateLabelMargin();
        }

        private void UpdateLabelMargin()
        {
            var content = Content;
            if (content != null && content.Visible)
            {
                // Padding is a struct, so the margin is copied, edited and assigned back. For
                // example, a visible content with Margin.Left 12 gives the description Margin.Left
                // 12, and the other sides keep their values.
                var l = _descriptionLabel.Margin;
                l.Left = content.Margin.Left;
                _descriptionLabel.Margin = l;
            }
            else
            {
                // With no content, or hidden content, the left margin is reset to 0.
                var l = _descriptionLabel.Margin;
                l.Left = 0;
                _descriptionLabel.Margin = l;
            }
        }

        #endregion
    }
}
