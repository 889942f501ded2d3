/*
 * Builds a password entry gated by a check box: a check box on top, and below it an indented panel
 * holding a password field, a description, a second re-entry field and a second description.
 * Checking or unchecking the box, the constructor's Load hook and some property setters all call
 * UpdateUi, which recomputes the panel's enabled state and the visibility of the second field and
 * its description. Unchecking clears both password fields. Typing into the first field while it
 * has focus checks the box.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Annotations;
using DevExpress.XtraEditors;

#endregion

namespace Garvanex.Controls.UserControls
{
    public class GarvanexCheckedPasswordBox2 : GarvanexXtraUserControl
    {
        #region Constructors

        public GarvanexCheckedPasswordBox2()
        {
            InitializeComponent();

            // Only the first field is watched for typing; text entered in the second field never
            // checks the box.
            _checkEdit.CheckStateChanged += _checkEdit_CheckStateChanged;
            TextEdit.TextChanged += _textEdit_TextChanged;

            // The state is first applied on Load, after the designer or the host has set the
            // properties, rather than in the constructor.
            Load += CheckedControl1_Load;
        }

        #endregion

        #region Properties

        [UsedImplicitly]
        [Localizable(true)]
        public String Caption
        {
            get
            {
                return _checkEdit.Text;
            }
            set
            {
                _checkEdit.Text = value;
            }
        }

        public LabelControl DescriptionLabel
        {
            get
            {
                return _description;
            }
        }

        public LabelControl DescriptionLabel2
        {
            get
            {
                return _description2;
            }
        }

        public GarvanexCheckEdit CheckEdit
        {
            get
            {
                return _checkEdit;
            }
        }

        [UsedImplicitly]
        [Localizable(true)]
        public String Description
        {
            get
            {
                return _description.Text;
            }
            set
            {
                _description.Text = value;
            }
        }

        [UsedImplicitly]
        public bool IsDescriptionVisible
        {
            get
            {
                return _description.Visible;
            }
            set
            {
                _description.Visible = value;
                // The second description's visibility is derived from this one in UpdateUi, so it
                // must be recomputed here.
                UpdateUi();
            }
        }
        [UsedImplicitly]
        [Localizable(true)]
        public String Description2
        {
            get
            {
                return _description2.Text;
            }
            set
            {
                _description2.Text = value;
            }
        }

        [UsedImplicitly]
        public bool IsPanelAutoDisabled
        {
            get
            {
                return _isPanelAutoDisabled;
            }
            set
            {
                _isPanelAutoDisabled = value;
                UpdateUi();
            }
        }

        public GarvanexTextEdit TextEdit { get; private set; }

        [Category("Appearance")]
        [DefaultValue("0,0")]
        [UsedImplicitly]
        public Size EditMaximumSize
        {
            get
            {
                return TextEdit.MaximumSize;
            }
            set
            {
                // Both fields share one maximum size, but the getter reports only the first
                // field's.
                TextEdit.MaximumSize = value;
                TextEdit2.MaximumSize = value;
            }
        }

        public GarvanexTextEdit TextEdit2 { get; private set; }

        public bool IsReenterPasswordEnabled
        {
            get
            {
                return _isReenterPasswordEnabled;
            }
            set
            {
                _isReenterPasswordEnabled = value;
                UpdateUi();
            }
        }

        [DXCategory("Properties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexRepositoryItemCheckEdit CheckEditProperties
        {
            get
            {
                return _checkEdit.Properties;
            }
        }
        [DXCategory("Properties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexRepositoryItemTextEdit TextEdit1Properties
        {
            get
            {
                return TextEdit.Properties;
            }
        }
        [DXCategory("Properties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexRepositoryItemTextEdit TextEdit2Properties
        {
            get
            {
                return TextEdit2.Properties;
            }
        }

        #endregion

        #region Event Handling

        private void _checkEdit_CheckStateChanged(Object sender, EventArgs e)
        {
            // Both indeterminate and unchecked states clear the fields, so a password cannot
            // remain after the option is turned off.
            if (CheckEdit.CheckState != CheckState.Checked)
            {
                TextEdit.Text = String.Empty;
                TextEdit2.Text = String.Empty;
            }

            UpdateUi();
        }
        private void _textEdit_TextChanged(Object sender, EventArgs e)
        {
            // The focus check stops changes made in code from re-checking the box. Without it, the
            // clear done on uncheck fires TextChanged with the box unchecked and would immediately
            // set it back to checked.
            if (TextEdit.ContainsFocus && !_checkEdit.Checked)
                _checkEdit.Checked = true;
        }

        private void CheckedControl1_Load(Object sender, EventArgs e)
        {
            UpdateUi();
        }

        #endregion

        #region Methods

        private void UpdateUi()
        {
            // With auto-disable off, the panel is always enabled. With it on (the default), the
            // panel is enabled only while the box is checked: unchecked gives false || false, so
            // the panel is disabled.
            _panel.Enabled = !_isPanelAutoDisabled || CheckEdit.Checked;

            // In the designer, the second field stays visible even when unchecked, provided
            // re-entry is enabled.
            TextEdit2.Visible = _isReenterPasswordEnabled && ((CheckEdit.CheckState == CheckState.Checked) || DesignMode);
            // The second description shows only when the second field shows and the first
            // description is visible, so hiding the first description hides both.
            _description2.Visible = TextEdit2.Visible && IsDescriptionVisible;
        }

        #endregion

        #region Overrides Of UserControl

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        protected GarvanexCheckEdit _checkEdit;
        protected Panel _panel;
        private GarvanexTableLayoutPanel _table;
        protected GarvanexLabel _description2;
        protected GarvanexLabel _description;

        private IContainer components = null;
        private bool _isPanelAutoDisabled = true;
        private bool _isReenterPasswordEnabled = true;


        #region Component Designer generated code

        /// <summary>
        /// The table stacks the controls in one column: row 0 is the first field, row 1 its
        /// description, row 2 the re-entry field and row 3 its description. The panel's 20-pixel
        /// left padding indents them under the check box. The check box is added after the panel,
        /// so it is docked first and sits at the top.
        /// </summary>
        private void InitializeComponent()
        {
            _panel = new Panel();
            _table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _description2 = new Garvanex.Controls.Controls.GarvanexLabel();
            TextEdit2 = new Garvanex.Controls.Controls.GarvanexTextEdit();
            _description = new Garvanex.Controls.Controls.GarvanexLabel();
            TextEdit = new Garvanex.Controls.Controls.GarvanexTextEdit();
            _checkEdit = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            _panel.SuspendLayout();
            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(TextEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_checkEdit.Properties)).BeginInit();
            SuspendLayout();

            // 
            // _panel
            //
            this._panel.AutoSize = true;
            this._panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._panel.Controls.Add(this._table);
            this._panel.Dock = DockStyle.Top;
            this._panel.Location = new Point(0, 30);
            this._panel.Margin = new Padding(0);
            this._panel.Name = "_panel";
            this._panel.Padding = new Padding(20, 0, 0, 0);
            this._panel.Size = new Size(404, 95);
            this._panel.TabIndex = 12;
            // 
            // _table
            // 
            this._table.AutoSize = true;
            this._table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._table.ColumnCount = 1;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Controls.Add(this._description2, 0, 3);
            this._table.Controls.Add(this.TextEdit2, 0, 2);
            this._table.Controls.Add(this._description, 0, 1);
            this._table.Controls.Add(this.TextEdit, 0, 0);
            this._table.Dock = System.Windows.Forms.DockStyle.Fill;
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Location = new System.Drawing.Point(20, 0);
            this._table.Name = "_table";
            this._table.RowCount = 4;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._table.Size = new System.Drawing.Size(384, 95);
            this._table.TabIndex = 13;
            // 
            // _description2
            //
            this._description2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._description2.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.AutoHeightLabelStyle;
            this._description2.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DescriptionGray;
            this._description2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._description2.Location = new System.Drawing.Point(0, 80);
            this._description2.Margin = new System.Windows.Forms.Padding(0);
            this._description2.Name = "_description2";
            this._description2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this._description2.Size = new System.Drawing.Size(384, 15);
            this._description2.TabIndex = 19;
            this._description2.Text = "Reenter password";
            // 
            // TextEdit2
            //
            this.TextEdit2.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultEditor;
            this.TextEdit2.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
            this.TextEdit2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextEdit2.Location = new System.Drawing.Point(0, 50);
            this.TextEdit2.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.TextEdit2.MinimumSize = new System.Drawing.Size(0, 30);
            this.TextEdit2.Name = "TextEdit2";
            this.TextEdit2.Properties.AutoHeight = false;
            this.TextEdit2.Properties.UseSystemPasswordChar = true;
            this.TextEdit2.Size = new System.Drawing.Size(384, 30);
            this.TextEdit2.TabIndex = 20;
            // 
            // _description
            //
            this._description.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._description.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.AutoHeightLabelStyle;
            this._description.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DescriptionGray;
            this._description.Dock = System.Windows.Forms.DockStyle.Fill;
            this._description.Location = new System.Drawing.Point(0, 30);
            this._description.Margin = new System.Windows.Forms.Padding(0);
            this._description.Name = "_description";
            this._description.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this._description.Size = new System.Drawing.Size(384, 15);
            this._description.TabIndex = 17;
            this._description.Text = "Description";
            // 
            // TextEdit
            //
            this.TextEdit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultEditor;
            this.TextEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
            this.TextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextEdit.Location = new System.Drawing.Point(0, 0);
            this.TextEdit.Margin = new System.Windows.Forms.Padding(0);
            this.TextEdit.MinimumSize = new System.Drawing.Size(0, 30);
            this.TextEdit.Name = "TextEdit";
            this.TextEdit.Properties.AutoHeight = false;
            this.TextEdit.Properties.UseSystemPasswordChar = true;
            this.TextEdit.Size = new System.Drawing.Size(384, 30);
            this.TextEdit.TabIndex = 18;
            // 
            // _checkEdit
            //
            this._checkEdit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultEditor;
            this._checkEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.EditorCaption;
            this._checkEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this._checkEdit.Location = new System.Drawing.Point(0, 0);
            this._checkEdit.Margin = new System.Windows.Forms.Padding(0);
            this._checkEdit.MinimumSize = new System.Drawing.Size(0, 30);
            this._checkEdit.Name = "_checkEdit";
            this._checkEdit.Properties.AutoHeight = false;
            this._checkEdit.Properties.AutoWidth = true;
            this._checkEdit.Properties.Caption = "Check";
            this._checkEdit.Properties.FullFocusRect = true;
            this._checkEdit.Size = new System.Drawing.Size(82, 30);
            this._checkEdit.TabIndex = 9;
            // 
            // GarvanexCheckedPasswordBox2
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(_panel);
            Controls.Add(_checkEdit);
            Margin = new Padding(0);
            Name = "GarvanexCheckedPasswordBox2";
            Size = new Size(404, 153);
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(TextEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_checkEdit.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
