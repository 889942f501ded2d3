using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;

namespace Garvanex.Controls.BaseUserControls
{
    partial class EditorWrapper2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GarvanexTableLayoutPanel _table;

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
            _table = new GarvanexTableLayoutPanel();
            _descriptionLabel = new global::Garvanex.Controls.Controls.GarvanexLabel();
            _captionLabel = new global::Garvanex.Controls.Controls.GarvanexLabel();
            _table.SuspendLayout();
            SuspendLayout();
            //
            // _table
            //
            _table.AutoSize = true;
            _table.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _table.ColumnCount = 2;
            _table.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            _table.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            _table.Controls.Add(_descriptionLabel, 0, 2);
            _table.Controls.Add(_captionLabel, 0, 0);
            _table.Dock = global::System.Windows.Forms.DockStyle.Fill;
            _table.LineColor = global::System.Drawing.Color.Empty;
            _table.LineWidth = 0F;
            _table.Location = new global::System.Drawing.Point(0, 0);
            _table.Margin = new global::System.Windows.Forms.Padding(0);
            _table.Name = "_table";
            _table.RowCount = 3;
            _table.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            _table.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            _table.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            _table.Size = new global::System.Drawing.Size(371, 180);
            _table.TabIndex = 19;
            //
            // _descriptionLabel
            //
            _descriptionLabel.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            _table.SetColumnSpan(_descriptionLabel, 2);
            _descriptionLabel.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.AutoHeightLabelStyle;
            _descriptionLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Style.DescriptionGray;
            _descriptionLabel.Dock = global::System.Windows.Forms.DockStyle.Top;
            _descriptionLabel.Location = new global::System.Drawing.Point(0, 30);
            _descriptionLabel.Margin = new global::System.Windows.Forms.Padding(0);
            _descriptionLabel.Name = "_descriptionLabel";
            _descriptionLabel.Padding = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
            _descriptionLabel.Size = new global::System.Drawing.Size(371, 15);
            _descriptionLabel.TabIndex = 19;
            _descriptionLabel.Text = "Multiline description ....";
            //
            // _captionLabel
            //
            _captionLabel.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.None;
            _captionLabel.GarvanexControlProperties.ControlStyle = Helpers.ControlStyleKind.DefaultEditor;
            _captionLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Style.EditorCaption;
            _captionLabel.Location = new global::System.Drawing.Point(0, 0);
            _captionLabel.Margin = new global::System.Windows.Forms.Padding(0);
            _captionLabel.MinimumSize = new global::System.Drawing.Size(0, 30);
            _captionLabel.Name = "_captionLabel";
            _captionLabel.Padding = new global::System.Windows.Forms.Padding(0, 0, 5, 0);
            _captionLabel.Size = new global::System.Drawing.Size(93, 30);
            _captionLabel.TabIndex = 17;
            _captionLabel.Text = "Field Caption";
            //
            // EditorWrapper2
            //
            AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(_table);
            Margin = new global::System.Windows.Forms.Padding(0);
            Name = "EditorWrapper2";
            Size = new global::System.Drawing.Size(371, 180);
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
