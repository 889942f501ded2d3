using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.VcaCounter
{
    partial class VcaCounterDetailPageView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VcaCounterDetailPageView));
            this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._reload = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._vcaCounter = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._channel = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._vcaCounter.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._channel.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header.ControlPanel
            // 
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // _container
            // 
            this._container.Control = this._table;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            this._container.Panel.Controls.Add(this._table);
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            this._container.TabStop = false;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._reload, 0, 3);
            this._table.Controls.Add(this._vcaCounter, 0, 2);
            this._table.Controls.Add(this._channel, 0, 1);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Name = "_table";
            // 
            // _reload
            // 
            resources.ApplyResources(this._reload, "_reload");
            this._reload.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._reload.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
            this._reload.Name = "_reload";
            this._reload.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _vcaCounter
            // 
            resources.ApplyResources(this._vcaCounter, "_vcaCounter");
            this._vcaCounter.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._vcaCounter.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._vcaCounter.IconTextEditProperties.Image = null;
            this._vcaCounter.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._vcaCounter.IconTextEditProperties.ReadOnly = true;
            this._vcaCounter.IsButtonVisible = true;
            this._vcaCounter.Name = "_vcaCounter";
            // 
            // _channel
            // 
            resources.ApplyResources(this._channel, "_channel");
            this._channel.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._channel.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._channel.IconTextEditProperties.Image = null;
            this._channel.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._channel.IconTextEditProperties.ReadOnly = true;
            this._channel.IsButtonVisible = true;
            this._channel.Name = "_channel";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "VcaCounterDetailPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._vcaCounter.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._channel.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GarvanexScrollableControl _container;
        private GarvanexTableLayoutPanel _table;
        private GarvanexTextBox _title;
        private GarvanexIconEditBox _channel;
        private GarvanexIconEditBox _vcaCounter;
        private GarvanexSimpleButton _reload;
    }
}
