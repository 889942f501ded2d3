/*
 * Builds a top-docked header from a one-row, three-column table holding a caption label, a search
 * box and a panel for the view's own controls. HeaderMode and IsFormHeader both run through
 * UpdateMode, which sets whether the header, caption and search box are visible and which style
 * the caption uses. DrawLine reserves one pixel of bottom padding, and OnPaint draws the line in
 * that pixel. OnLoad can move focus to the search box once the control is on a form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers.StyleControllers;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// The header of a view: its caption, a search box and a panel where the view puts its own
    /// controls (command buttons), shown as HeaderMode says, with an optional line under it.
    /// </summary>
    public class GarvanexViewHeaderControl : GarvanexXtraUserControl
    {
        /// <summary>
        /// What a header shows (see GarvanexViewHeaderControl.ShowsCaption, ShowsSearch); a
        /// ViewWrapper also puts dialog buttons under its view in the dialog modes (see
        /// ViewWrapper).
        /// </summary>
        public enum ViewHeaderControlMode
        {
            Form,
            /// <summary>
            /// None hides the whole header. None, PanelOnly and Brief hide the caption. Only Brief,
            /// Table, TitleAndSearch and Selectable show the search box (see ShowsSearch).
            /// </summary>
            None,
            PanelOnly,
            Brief,
            BoldLabel,
            Header2,
            DescriptionHeader,
            Detail,
            Edit,
            EditorView,
            Modern,
            Control,
            Task,
            Table,
            TitleAndSearch,
            TitleAndCommands,
            Selectable,
            Restore,
            Ok,
            OkCancelButtons,
            DialogStandardButtons,
            DialogWithDoNotShowAgainButton,
            WithoutAdditionalElements,
        }

        /// <summary>
        /// Which login view the login dialog asks to be shown next.
        /// </summary>
        public enum LoginViewKind
        {
            Default,
            Advanced,
        }

        private readonly TableLayoutPanel _table;
        private readonly GarvanexLabel _caption;
        /// <summary>
        /// Starts as Form, the enum's first value, which matches the DefaultValue on HeaderMode.
        /// </summary>
        private ViewHeaderControlMode _headerMode;
        private bool _isFormHeader;
        private bool _drawLine;

        public GarvanexViewHeaderControl()
        {
            _caption = new GarvanexLabel
            {
                Name = "_caption",
                AutoSizeMode = LabelAutoSizeMode.None,
                AutoEllipsis = true,
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
            };
            // The label does not size itself and fills its cell, so its height comes from the row;
            // centring keeps the text in the middle of that row.
            _caption.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            // The box starts 200 wide and is anchored left and right, so it stretches to the width
            // of its column.
            SearchControl = new GarvanexSearchControl { Name = "SearchControl", Width = 200, Anchor = AnchorStyles.Left | AnchorStyles.Right, Margin = new Padding(6, 3, 0, 3) };
            ControlPanel = new Panel { Name = "Panel", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Fill, Margin = new Padding(6, 0, 0, 0) };
            _table = new TableLayoutPanel
            {
                Name = "_table",
                ColumnCount = 3,
                RowCount = 1,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Top,
                Margin = new Padding(0),
            };
            // The first column takes whatever width is left, so the caption shrinks with an
            // ellipsis while the other two columns keep their sizes. For example, in a 600-wide
            // header, a 200-wide search box plus its 6 margin and a 100-wide panel plus its 6
            // margin leave 288 for the caption.
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _table.ColumnStyles.Add(new ColumnStyle());
            _table.ColumnStyles.Add(new ColumnStyle());
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // These column indexes put the caption on the left, the search box in the middle and
            // the panel on the right.
            _table.Controls.Add(_caption, 0, 0);
            _table.Controls.Add(SearchControl, 1, 0);
            _table.Controls.Add(ControlPanel, 2, 0);
            Controls.Add(_table);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Dock = DockStyle.Top;
            // Keeps the header at least 30 high even when it shows only an empty panel.
            MinimumSize = new Size(0, 30);
            // Repaints the whole control on every resize, so the line drawn at the bottom edge
            // follows that edge instead of leaving an old line behind.
            SetStyle(ControlStyles.ResizeRedraw, true);
            // Applies the defaults: in Form mode the caption shows, the search box is hidden and
            // the caption uses the Caption style.
            UpdateMode();
        }

        /// <summary>
        /// Where the view puts its own controls, at the header's right.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel ControlPanel { get; }

        public GarvanexSearchControl SearchControl { get; }

        /// <summary>
        /// The caption.
        /// </summary>
        [Browsable(true), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            // The caption label holds the text; the control keeps no copy of its own.
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        [DefaultValue(ViewHeaderControlMode.Form)]
        public ViewHeaderControlMode HeaderMode
        {
            get { return _headerMode; }
            set
            {
                _headerMode = value;
                // Re-applies every visibility and style setting, even when the value is unchanged.
                UpdateMode();
            }
        }

        /// <summary>
        /// A form header (the top of a dialog or page) has a larger caption.
        /// </summary>
        [DefaultValue(false)]
        public bool IsFormHeader
        {
            get { return _isFormHeader; }
            set
            {
                _isFormHeader = value;
                UpdateMode();
            }
        }

        /// <summary>
        /// Whether a line is drawn under the header; null (the designer's "not set") draws none.
        /// </summary>
        [DefaultValue(false)]
        public bool? DrawLine
        {
            // Never returns null, because a null set reads back as false.
            get { return _drawLine; }
            set
            {
                _drawLine = value ?? false;
                // The one-pixel bottom padding keeps the docked table off the row where OnPaint
                // draws the line.
                Padding = new Padding(0, 0, 0, _drawLine ? 1 : 0);
                Invalidate();
            }
        }

        /// <summary>
        /// Whether the search box takes the focus when the header's form opens.
        /// </summary>
        [DefaultValue(false)]
        public bool ActivateSearchOnLoad { get; set; }

        public bool AllowHtmlString
        {
            get { return _caption.AllowHtmlString; }
            set { _caption.AllowHtmlString = value; }
        }

        public DefaultBoolean AllowGlyphSkinning
        {
            get { return _caption.AllowGlyphSkinning; }
            set { _caption.AllowGlyphSkinning = value; }
        }

        public object HtmlImages
        {
            get { return _caption.HtmlImages; }
            set { _caption.HtmlImages = value; }
        }

        public static bool ShowsCaption(ViewHeaderControlMode mode)
        {
            return mode != ViewHeaderControlMode.None && mode != ViewHeaderControlMode.PanelOnly && mode != ViewHeaderControlMode.Brief;
        }

        public static bool ShowsSearch(ViewHeaderControlMode mode)
        {
            switch (mode)
            {
                case ViewHeaderControlMode.Brief:
                case ViewHeaderControlMode.Table:
                case ViewHeaderControlMode.TitleAndSearch:
                case ViewHeaderControlMode.Selectable:
                    return true;
                default:
                    return false;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var form = FindForm();
            // Focus moves only when the search box is visible in the current mode and the control
            // already sits on a form.
            if (ActivateSearchOnLoad && SearchControl.Visible && form != null)
            {
                form.ActiveControl = SearchControl;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_drawLine)
            {
                // Draws in the pixel row kept free by the padding; with a height of 31 the line is
                // drawn at y = 30.
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
            }
        }

        private void UpdateMode()
        {
            // A hidden header takes no space in its parent's docked layout.
            Visible = _headerMode != ViewHeaderControlMode.None;
            _caption.Visible = ShowsCaption(_headerMode);
            SearchControl.Visible = ShowsSearch(_headerMode);
            // A form header uses the larger Header3 style; any other header uses Caption.
            _caption.GarvanexControlProperties.UiStyleConrtollerStyle = _isFormHeader ? Style.Header3 : Style.Caption;
        }
    }
}
