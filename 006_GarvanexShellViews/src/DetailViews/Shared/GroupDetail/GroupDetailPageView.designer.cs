namespace Garvanex.Shell.Views.DetailViews.Shared.GroupDetail
{
    partial class GroupDetailPageView<T>
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        private Garvanex.Controls.UserControls.GarvanexIconBox _icon;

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

        private void InitializeComponent()
        {
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._icon = new Garvanex.Controls.UserControls.GarvanexIconBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            //
            // Panel
            //
            this.Panel.Controls.Add(this._table);
            this.Panel.Padding = new System.Windows.Forms.Padding(0);
            this.Panel.Size = new System.Drawing.Size(721, 180);
            //
            // ScrollableControl
            //
            this.ScrollableControl.Size = new System.Drawing.Size(721, 226);
            //
            // _table
            //
            this._table.AutoSize = true;
            this._table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.ColumnCount = 1;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Controls.Add(this._icon, 0, 1);
            this._table.Dock = System.Windows.Forms.DockStyle.Top;
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Margin = new System.Windows.Forms.Padding(0);
            this._table.MinimumSize = new System.Drawing.Size(390, 0);
            this._table.Name = "_table";
            this._table.Padding = new System.Windows.Forms.Padding(5);
            this._table.RowCount = 2;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._table.Size = new System.Drawing.Size(721, 180);
            this._table.TabIndex = 1;
            //
            // _title
            //
            this._title.AutoSize = true;
            this._title.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._title.Caption = "Title";
            this._title.Description = "Group name";
            this._title.Dock = System.Windows.Forms.DockStyle.Top;
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Location = new System.Drawing.Point(10, 10);
            this._title.Margin = new System.Windows.Forms.Padding(5);
            this._title.Name = "_title";
            this._title.Size = new System.Drawing.Size(701, 75);
            this._title.TabIndex = 0;
            //
            // _icon
            //
            this._icon.AutoSize = true;
            this._icon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._icon.ButtonText = "Change...";
            this._icon.Caption = "Icon";
            this._icon.Description = "Group icon to be used in [ProductNameMonitor]";
            this._icon.Dock = System.Windows.Forms.DockStyle.Top;
            this._icon.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._icon.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._icon.IsButtonVisible = true;
            this._icon.Location = new System.Drawing.Point(10, 95);
            this._icon.Margin = new System.Windows.Forms.Padding(5);
            this._icon.Name = "_icon";
            this._icon.Size = new System.Drawing.Size(701, 75);
            this._icon.TabIndex = 40;
            //
            // GroupDetailPageView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GroupDetailPageView";
            this.Size = new System.Drawing.Size(721, 226);
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
