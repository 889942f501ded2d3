namespace Garvanex.Shell.Views.DetailViews.Server
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.CustomRepositoryItem;

    public partial class AuthProvidersView
    {
        #region Private members

        private IContainer _components;
        private GarvanexTableLayoutPanel _table;
        private GarvanexFlowLayoutPanel garvanexFlowLayoutPanel1;
        private GarvanexSimpleButton _configureProviders;
        private GarvanexLabel _providersCount;
        private ErrorHolder _notificationProvidersErrorHolder;
        private System.Windows.Forms.Panel Panel;

        #endregion

        #region Construction and destruction

        protected override void Dispose(bool disposing)
        {
            if (disposing && this._components != null)
            {
                this._components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._components = new Container();
            var resources = new ComponentResourceManager(typeof(AuthProvidersView));
            this._table = new GarvanexTableLayoutPanel();
            this.garvanexFlowLayoutPanel1 = new GarvanexFlowLayoutPanel();
            this._configureProviders = new GarvanexSimpleButton();
            this._providersCount = new GarvanexLabel();
            this._notificationProvidersErrorHolder = new ErrorHolder();
            this.Panel = new System.Windows.Forms.Panel();
            this._table.SuspendLayout();
            this.garvanexFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this.garvanexFlowLayoutPanel1, 0, 0);
            this._table.LineColor = Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // garvanexFlowLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexFlowLayoutPanel1, "garvanexFlowLayoutPanel1");
            this.garvanexFlowLayoutPanel1.Controls.Add(this._configureProviders);
            this.garvanexFlowLayoutPanel1.Controls.Add(this._providersCount);
            this.garvanexFlowLayoutPanel1.Controls.Add(this._notificationProvidersErrorHolder);
            this.garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";
            // 
            // _configureProviders
            // 
            resources.ApplyResources(this._configureProviders, "_configureProviders");
            this._configureProviders.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._configureProviders.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton_Style2;
            this._configureProviders.Name = "_configureProviders";
            // 
            // _providersCount
            // 
            resources.ApplyResources(this._providersCount, "_providersCount");
            this._providersCount.Name = "_providersCount";
            // 
            // _notificationProvidersErrorHolder
            // 
            this._notificationProvidersErrorHolder.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextBox;
            this._notificationProvidersErrorHolder.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextEditValue_ErrorToolTip;
            resources.ApplyResources(this._notificationProvidersErrorHolder, "_notificationProvidersErrorHolder");
            this._notificationProvidersErrorHolder.Name = "_notificationProvidersErrorHolder";
            this._notificationProvidersErrorHolder.TabStop = false;
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // AuthProvidersView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "AuthProvidersView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.garvanexFlowLayoutPanel1.ResumeLayout(false);
            this.garvanexFlowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
