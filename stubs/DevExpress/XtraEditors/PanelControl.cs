// Stand-in for the DevExpress containers (DevExpress can't be had here): panel, split container,
// splitter, form and user control on their WinForms counterparts.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle;

        /// <summary>
        /// NoBorder draws none, Style3D a sunken border, the rest a single line.
        /// </summary>
        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// Where a content image would be drawn; the designer files set it, the stand-in draws no
        /// content image.
        /// </summary>
        public Point ContentImageOffset { get; set; }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }
    }

    /// <summary>
    /// Two panels side by side; SplitterPosition is the width of the first, kept within the
    /// panels' minimum sizes and applied again when the container is resized.
    /// </summary>
    public class SplitContainerControl : SplitContainer
    {
        private int _splitterPosition = -1;
        private bool _applying;

        public SplitContainerControl()
        {
            SplitterMoved += (sender, e) =>
            {
                if (!_applying)
                {
                    _splitterPosition = SplitterDistance;
                }
            };
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { _splitterPosition = value; ApplySplitterPosition(); }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            int max = (Orientation == Orientation.Vertical ? Width : Height) - Panel2MinSize - SplitterWidth;
            if (_splitterPosition >= 0 && max >= Panel1MinSize && SplitterDistance != _splitterPosition)
            {
                _applying = true;
                try
                {
                    SplitterDistance = System.Math.Max(Panel1MinSize, System.Math.Min(_splitterPosition, max));
                }
                finally
                {
                    _applying = false;
                }
            }
        }
    }

    public class SplitterControl : Splitter
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>
        /// The effect drawn around the form's border; the stand-in keeps the system frame.
        /// </summary>
        public FormBorderEffect FormBorderEffect { get; set; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (sender, e) => Appearance.ApplyTo(this);
        }

        /// <summary>
        /// Colours and font of the control, applied as they are set.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
