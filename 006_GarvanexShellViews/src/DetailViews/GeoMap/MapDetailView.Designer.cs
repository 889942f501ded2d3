using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public partial class MapDetailView
    {
        private System.ComponentModel.IContainer components;

        private GarvanexTextBox _titleDetailedTextbox;
        private GarvanexTableLayoutPanel _innerTableLayoutPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapDetailView));
            _innerTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _titleDetailedTextbox = new GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _innerTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_titleDetailedTextbox.TextEditProperties).BeginInit();
            SuspendLayout();
            // 
            // Panel
            // 
            Panel.Controls.Add(_innerTableLayoutPanel);
            resources.ApplyResources(Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(_innerTableLayoutPanel, "_innerTableLayoutPanel");
            _innerTableLayoutPanel.Controls.Add(_titleDetailedTextbox, 0, 0);
            _innerTableLayoutPanel.LineColor = System.Drawing.Color.Empty;
            _innerTableLayoutPanel.LineWidth = 0F;
            _innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(_titleDetailedTextbox, "_titleDetailedTextbox");
            _titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            _titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // MapDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "MapDetailView";
            ((System.ComponentModel.ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.Panel.ResumeLayout(false);
            ScrollableControl.Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _innerTableLayoutPanel.ResumeLayout(false);
            _innerTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_titleDetailedTextbox.TextEditProperties).EndInit();
            ResumeLayout(false);

        }
    }
}
