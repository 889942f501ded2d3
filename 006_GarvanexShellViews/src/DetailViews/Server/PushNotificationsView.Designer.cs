namespace Garvanex.Shell.Views.DetailViews.Server
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;

    /// <summary>
    /// ( View )
    /// Provides controls for 'PUSH NOTIFICATIONS' configuration.
    /// </summary>
    public partial class PushNotificationsView
    {
        #region Private members

        private IContainer components;
        private GarvanexTableLayoutPanel _table;
        private GarvanexCheckBox _disablePushNotification;
        private System.Windows.Forms.Panel Panel;
        private GarvanexCheckBox _enableDirectPushNotification;
        private GarvanexCheckBox _enableDirectAndCloundPushNotifications;
        private GarvanexLabel _pushNotificationsLabel;

        #endregion

        #region Construction and destruction

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PushNotificationsView));
            this._table = new GarvanexTableLayoutPanel();
            this._enableDirectAndCloundPushNotifications = new GarvanexCheckBox();
            this._enableDirectPushNotification = new GarvanexCheckBox();
            this._disablePushNotification = new GarvanexCheckBox();
            this._pushNotificationsLabel = new GarvanexLabel();
            this.Panel = new System.Windows.Forms.Panel();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enableDirectAndCloundPushNotifications.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._enableDirectPushNotification.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._disablePushNotification.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._enableDirectAndCloundPushNotifications, 0, 3);
            this._table.Controls.Add(this._enableDirectPushNotification, 0, 2);
            this._table.Controls.Add(this._disablePushNotification, 0, 1);
            this._table.Controls.Add(this._pushNotificationsLabel, 0, 0);
            this._table.Name = "_table";
            // 
            // _enableDirectAndCloundPushNotifications
            // 
            this._enableDirectAndCloundPushNotifications.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_enableDirectAndCloundPushNotifications.Appearance.BackColor")));
            this._enableDirectAndCloundPushNotifications.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._enableDirectAndCloundPushNotifications, "_enableDirectAndCloundPushNotifications");
            this._enableDirectAndCloundPushNotifications.Checked = false;
            this._enableDirectAndCloundPushNotifications.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_enableDirectAndCloundPushNotifications.CheckEditProperties.AutoHeight")));
            this._enableDirectAndCloundPushNotifications.CheckEditProperties.AutoWidth = true;
            this._enableDirectAndCloundPushNotifications.CheckEditProperties.Caption = resources.GetString("_enableDirectAndCloundPushNotifications.CheckEditProperties.Caption");
            this._enableDirectAndCloundPushNotifications.CheckEditProperties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._enableDirectAndCloundPushNotifications.CheckEditProperties.FullFocusRect = true;
            this._enableDirectAndCloundPushNotifications.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._enableDirectAndCloundPushNotifications.IsDescriptionVisible = true;
            this._enableDirectAndCloundPushNotifications.Name = "_enableDirectAndCloundPushNotifications";
            // 
            // _enableDirectPushNotification
            // 
            this._enableDirectPushNotification.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_enableDirectPushNotification.Appearance.BackColor")));
            this._enableDirectPushNotification.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._enableDirectPushNotification, "_enableDirectPushNotification");
            this._enableDirectPushNotification.Checked = false;
            this._enableDirectPushNotification.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_enableDirectPushNotification.CheckEditProperties.AutoHeight")));
            this._enableDirectPushNotification.CheckEditProperties.AutoWidth = true;
            this._enableDirectPushNotification.CheckEditProperties.Caption = resources.GetString("_enableDirectPushNotification.CheckEditProperties.Caption");
            this._enableDirectPushNotification.CheckEditProperties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._enableDirectPushNotification.CheckEditProperties.FullFocusRect = true;
            this._enableDirectPushNotification.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._enableDirectPushNotification.IsDescriptionVisible = true;
            this._enableDirectPushNotification.Name = "_enableDirectPushNotification";
            // 
            // _disablePushNotification
            // 
            this._disablePushNotification.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_disablePushNotification.Appearance.BackColor")));
            this._disablePushNotification.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._disablePushNotification, "_disablePushNotification");
            this._disablePushNotification.Checked = false;
            this._disablePushNotification.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_disablePushNotification.CheckEditProperties.AutoHeight")));
            this._disablePushNotification.CheckEditProperties.AutoWidth = true;
            this._disablePushNotification.CheckEditProperties.Caption = resources.GetString("_disablePushNotification.CheckEditProperties.Caption");
            this._disablePushNotification.CheckEditProperties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._disablePushNotification.CheckEditProperties.FullFocusRect = true;
            this._disablePushNotification.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._disablePushNotification.IsDescriptionVisible = true;
            this._disablePushNotification.Name = "_disablePushNotification";
            // 
            // _pushNotificationsLabel
            // 
            this._pushNotificationsLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelText;
            this._pushNotificationsLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelControl_Style2;
            resources.ApplyResources(this._pushNotificationsLabel, "_pushNotificationsLabel");
            this._pushNotificationsLabel.Name = "_pushNotificationsLabel";
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // PushNotificationsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "PushNotificationsView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enableDirectAndCloundPushNotifications.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._enableDirectPushNotification.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._disablePushNotification.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
