using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;

namespace Garvanex.Controls.BaseUserControls
{
    partial class CheckedEditorWrapper
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected global::Garvanex.Controls.Controls.GarvanexLabel _descriptionLabel;
        private GarvanexTableLayoutPanel _table;
        private global::Garvanex.Controls.Controls.GarvanexCheckEdit _checkEdit;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _descriptionLabel = new global::Garvanex.Controls.Controls.GarvanexLabel();
            _table = new GarvanexTableLayoutPanel();
            _checkEdit = new global::Garvanex.Controls.Controls.GarvanexCheckEdit();
            _table.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize) (_checkEdit.Properties)).BeginInit();
            SuspendLayout();
            // 
            // _descriptionLabel
            // 
            _descriptionLabel.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            _descriptionLabel.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.AutoHeightLabelStyle;
            _descriptionLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Style.DescriptionGray;
            _descriptionLabel.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            _descriptionLabel.Location = new global::System.Drawing.Point(0, 30);
            _descriptionLabel.Margin = new global::System.Windows.Forms.Padding(0);
            _descriptionLabel.Name = "_descriptionLabel";
            _descriptionLabel.Padding = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
            _descriptionLabel.Size = new global::System.Drawing.Size(442, 15);
            _descriptionLabel.TabIndex = 14;
            _descriptionLabel.Text = "Multiline description ....";
            // 
            // _table
            // 
            _table.AutoSize = true;
            _table.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _table.ColumnCount = 1;
            _table.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            _table.Controls.Add(_descriptionLabel, 0, 2);
            _table.Controls.Add(_checkEdit, 0, 0);
            _table.Dock = global::System.Windows.Forms.DockStyle.Top;
            _table.LineColor = global::System.Drawing.Color.Empty;
            _table.LineWidth = 0F;
            _table.Location = new global::System.Drawing.Point(0, 0);
            _table.Margin = new global::System.Windows.Forms.Padding(0);
            _table.Name = "_table";
            _table.RowCount = 3;
            _table.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            _table.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            _table.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            _table.Size = new global::System.Drawing.Size(442, 45);
            _table.TabIndex = 16;
            // 
            // _checkEdit
            // 
            _checkEdit.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.DefaultEditor;
            _checkEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Style.EditorCaption;
            _checkEdit.Dock = global::System.Windows.Forms.DockStyle.Top;
            _checkEdit.Location = new global::System.Drawing.Point(0, 0);
            _checkEdit.Margin = new global::System.Windows.Forms.Padding(0);
            _checkEdit.MinimumSize = new global::System.Drawing.Size(0, 30);
            _checkEdit.Name = "_checkEdit";
            _checkEdit.Properties.AutoWidth = true;
            _checkEdit.Properties.Caption = "Caption";
            _checkEdit.Properties.CenterCaption = global::DevExpress.Utils.DefaultBoolean.True;
            _checkEdit.Properties.FullFocusRect = true;
            _checkEdit.Size = new global::System.Drawing.Size(94, 30);
            _checkEdit.TabIndex = 17;
            // 
            // CheckedEditorWrapper
            // 
            AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(_table);
            Margin = new global::System.Windows.Forms.Padding(0);
            Name = "CheckedEditorWrapper";
            Size = new global::System.Drawing.Size(442, 175);
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize) (_checkEdit.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
