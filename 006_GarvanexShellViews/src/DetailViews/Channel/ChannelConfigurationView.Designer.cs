namespace Garvanex.Shell.Views.DetailViews.Channel
{
    partial class ChannelConfigurationView
    {
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayout1;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel1;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _openProperties;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _tableLayout;
        private Garvanex.Controls.UserControls.GarvanexHeading2 garvanexHeading21;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _openDeviceInBrowser;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _openVcaProperties;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _showImagingProperties;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelConfigurationView));
            _innerTableLayout1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _openVcaProperties = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            _openDeviceInBrowser = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            garvanexLabel1 = new Garvanex.Controls.Controls.GarvanexLabel();
            _openProperties = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            _tableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            garvanexHeading21 = new Garvanex.Controls.UserControls.GarvanexHeading2();
            _showImagingProperties = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(Panel)).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _innerTableLayout1.SuspendLayout();
            _tableLayout.SuspendLayout();
            SuspendLayout();
            // 
            // Panel
            // 
            Panel.Controls.Add(_tableLayout);
            resources.ApplyResources(Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            //
            // _innerTableLayout1
            //
            resources.ApplyResources(_innerTableLayout1, "_innerTableLayout1");
            _innerTableLayout1.Controls.Add(_showImagingProperties, 0, 4);
            _innerTableLayout1.Controls.Add(_openVcaProperties, 0, 2);
            _innerTableLayout1.Controls.Add(_openDeviceInBrowser, 0, 3);
            _innerTableLayout1.Controls.Add(garvanexLabel1, 0, 0);
            _innerTableLayout1.Controls.Add(_openProperties, 0, 1);
            _innerTableLayout1.Name = "_innerTableLayout1";
            //
            // _openVcaProperties
            //
            resources.ApplyResources(_openVcaProperties, "_openVcaProperties");
            _openVcaProperties.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Warning;
            _openVcaProperties.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DynamicSubsystemItem;
            _openVcaProperties.Name = "_openVcaProperties";
            //
            // _openDeviceInBrowser
            //
            resources.ApplyResources(_openDeviceInBrowser, "_openDeviceInBrowser");
            _openDeviceInBrowser.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Warning;
            _openDeviceInBrowser.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DynamicSubsystemItem;
            _openDeviceInBrowser.Name = "_openDeviceInBrowser";
            //
            // garvanexLabel1
            //
            garvanexLabel1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("garvanexLabel1.Appearance.Font")));
            resources.ApplyResources(garvanexLabel1, "garvanexLabel1");
            garvanexLabel1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HintControl;
            garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HelpControlLabel;
            garvanexLabel1.Name = "garvanexLabel1";
            //
            // _openProperties
            //
            resources.ApplyResources(_openProperties, "_openProperties");
            _openProperties.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Warning;
            _openProperties.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DynamicSubsystemItem;
            _openProperties.Name = "_openProperties";
            //
            // _tableLayout
            //
            resources.ApplyResources(_tableLayout, "_tableLayout");
            _tableLayout.Controls.Add(garvanexHeading21, 0, 0);
            _tableLayout.Controls.Add(_innerTableLayout1, 0, 1);
            _tableLayout.Name = "_tableLayout";
            //
            // garvanexHeading21
            //
            resources.ApplyResources(garvanexHeading21, "garvanexHeading21");
            garvanexHeading21.Name = "garvanexHeading21";
            //
            // _showImagingProperties
            //
            resources.ApplyResources(_showImagingProperties, "_showImagingProperties");
            _showImagingProperties.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Warning;
            _showImagingProperties.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DynamicSubsystemItem;
            _showImagingProperties.Name = "_showImagingProperties";
            // 
            // ChannelConfigurationView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "ChannelConfigurationView";
            ((System.ComponentModel.ISupportInitialize)(Panel)).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _innerTableLayout1.ResumeLayout(false);
            _innerTableLayout1.PerformLayout();
            _tableLayout.ResumeLayout(false);
            _tableLayout.PerformLayout();
            ResumeLayout(false);
        }
    }
}
