/*
 * Arranges a caption label, a hosted editor and a description label in a two-column, three-row
 * table whose arrangement follows Orientation. Vertical stacks the caption in row 0, the content
 * across both columns of row 1 and the description across row 2. Horizontal puts the content in
 * column 1, beside the caption in row 0. The Content setter, the Orientation setter and the Layout
 * handler that docks the caption all read the same _orientation field. Content and orientation
 * changes are announced through events kept in the control's Events list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Ui;

namespace Garvanex.Controls.BaseUserControls
{
    [Designer(typeof(ParentControlDesigner))]
    public partial class EditorWrapper2 : GarvanexXtraUserControl
    {
        #region Fields

        /// <summary>
        /// These are static keys into the Events handler list; each instance stores its own
        /// handlers under these shared objects.
        /// </summary>
        private static readonly Object OrientationChangedEvent = new object();
        private static readonly Object ContentChangedEvent = new object();
        protected Controls.GarvanexLabel _descriptionLabel;
        protected Controls.GarvanexLabel _captionLabel;
        /// <summary>
        /// Holds the hosted control directly, since its table cell depends on orientation.
        /// </summary>
        private Control _content;
        private System.Windows.Forms.Orientation _orientation = Orientation.Vertical;

        #endregion

        public EditorWrapper2()
        {
            InitializeComponent();
            ControlAdded += Editor_ControlAdded;
            Layout += EditorWrapper2_Layout;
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
            get { return _content; }
            set
            {
                // Assigning the same control does nothing and raises no event. A null value
                // removes the current content and still raises ContentChanged.
                if (_content == value) return;
                if (_content != null) _table.Controls.Remove(_content);
                _content = value;
                if (_content != null)
                    switch (_orientation)
                    {
                        // Horizontal uses cell (1, 0) with a span of one column, sharing row 0
                        // with the caption.
                        case Orientation.Horizontal:
                            _table.Controls.Add(_content, 1, 0);
                            _table.SetColumnSpan(_content, 1);
                            break;
                        // Vertical uses cell (0, 1), spanning both columns under the caption.
                        case Orientation.Vertical:
                            _table.Controls.Add(_content, 0, 1);
                            _table.SetColumnSpan(_content, 2);
                            break;
                        // Any value other than the two Orientation members throws.
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                OnContentChanged();
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            _captionLabel.GetPreferredSize(proposedSize);
            _content?.GetPreferredSize(proposedSize);
            _descriptionLabel.GetPreferredSize(proposedSize);
            base.GetPreferredSize(proposedSize);
            // The size returned is the base user control's preferred size.
            return base.GetPreferredSize(proposedSize);
        }

        [DefaultValue(Orientation.Vertical), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Orientation Orientation
        {
            get { return _orientation; }
            set
            {
                // An unchanged value returns early, with no event and no relayout.
                if (_orientation == value) return;
                _orientation = value;
                // Content already in the table moves to the new orientation's cell, as the Content
                // setter would place it.
                if (_content != null)
                {
                    // For example, switching to Horizontal moves the content from (0, 1) with span
                    // 2 to (1, 0) with span 1. Switching back reverses it.
                    _table.SetCellPosition(_content, _orientation == Orientation.Horizontal ? new TableLayoutPanelCellPosition(1, 0) : new TableLayoutPanelCellPosition(0, 1));
                    _table.SetColumnSpan(_content, _orientation == Orientation.Horizontal ? 1 : 2);
                }
                // After the cell move, listeners are notified. PerformLayout then raises Layout,
                // where EditorWrapper2_Layout redocks the caption to match.
                OnOrientationChanged();
                PerformLayout();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Выдает событие об изменении ориентации.
        /// </summary>
        [UsedImplicitly]
        public event EventHandler OrientationChanged
        {
            // Handlers are stored in the Events list under OrientationChangedEvent instead of in a
            // delegate field.
            add { Events.AddHandler(OrientationChangedEvent, value); }
            remove { Events.RemoveHandler(OrientationChangedEvent, value); }
        }

        [UsedImplicitly]
        public event EventHandler ContentChanged
        {
            add { Events.AddHandler(ContentChangedEvent, value); }
            remove { Events.RemoveHandler(ContentChangedEvent, value); }
        }

        protected virtual void OnContentChanged()
        {
            // Reads the combined delegate at raise time; it is null when nobody has subscribed.
            var handler = (EventHandler) Events[ContentChangedEvent];
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected virtual void OnOrientationChanged()
        {
            var handler = (EventHandler) Events[OrientationChangedEvent];
            if (handler != null) handler(this, EventArgs.Empty);
        }

        #endregion

        private async void Editor_ControlAdded(object sender, ControlEventArgs e)
        {
            // In design mode, the Content assignment is posted to a later turn of the message
            // loop, after the designer's add has finished. At run time it happens immediately.
            if (this.IsDesignMode())
                await Task.Yield();
            Content = e.Control;
        }

        private void EditorWrapper2_Layout(object sender, LayoutEventArgs e)
        {
            // The caption docks left in horizontal mode and top in vertical mode. Because this
            // runs on every layout pass, it follows each Orientation change.
            switch (_orientation)
            {
                case Orientation.Horizontal:
                    _captionLabel.Dock = DockStyle.Left;
                    break;
                case Orientation.Vertical:
                    _captionLabel.Dock = DockStyle.Top;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
