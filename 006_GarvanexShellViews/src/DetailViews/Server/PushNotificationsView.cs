/*
 * Shows a server's push-notification mode as three radio-style check boxes and binds the chosen
 * mode to the view model's CloudPushNotificationFlags. The constructor builds the controls and
 * maps each box to one flags value in a CheckEditGroup. It also hides the direct-plus-cloud box
 * when the GeneralAlarms feature restriction denies access. Binding links the group's Value to the
 * view model, and unbinding clears the bindings.
 */
namespace Garvanex.Shell.Views.DetailViews.Server
{
    using System;
    using System.Windows.Forms;

    using CentralServer;
    using Data;
    using Garvanex.Data;
    using Controls.Helpers;
    using Infrastructure.Bindings;
    using Controls.Controls;
    using TableViews;

    /// <summary>
    /// ( View )
    /// Provides controls for 'PUSH NOTIFICATIONS' configuration.
    /// </summary>
    public partial class PushNotificationsView : GarvanexXtraView
    {
        /// <summary>
        /// Ties each check box to the flags value it selects, so the group exposes one combined
        /// value.
        /// </summary>
        private readonly CheckEditGroup<CloudPushNotificationFlags?> _radioEditGroup;

        #region Constructors

        public PushNotificationsView()
        {
            this.InitializeComponent();

            this.ViewModelType = typeof(PushNotificationsViewModel);

            this.ViewModelBinding += this.OnViewModelBinding;
            this.ViewModelUnbinding += this.OnViewModelUnbinding;

            // Must follow InitializeComponent, because the check box fields are null before it
            // runs and reading their CheckEdit would throw. The third entry combines Direct and
            // Cloud into one value.
            this._radioEditGroup = new CheckEditGroup<CloudPushNotificationFlags?>
                                       {
                                           { this._disablePushNotification.CheckEdit, CloudPushNotificationFlags.DirectNone },
                                           { this._enableDirectPushNotification.CheckEdit, CloudPushNotificationFlags.Direct },
                                           { this._enableDirectAndCloundPushNotifications.CheckEdit, CloudPushNotificationFlags.Direct | CloudPushNotificationFlags.Cloud },
                                       };

            // Checked once at construction. The hidden box stays in the group mapping.
            this._enableDirectAndCloundPushNotifications.Visible = new FeatureRestriction(Feature.GeneralAlarms).CheckAccess();
        }

        #endregion

        #region Private Methods

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (PushNotificationsViewModel)this.ViewModel;

            // The group's Value is bound directly to the flags property, so checking a box
            // corresponds to one of the three mapped values.
            this.ControlBindings.AddNotifyPropertyChangedBinding(this._radioEditGroup, x => x.Value, viewModel, x => x.CloudPushNotificationFlags);
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            this.ControlBindings.Clear();
        }

        #endregion
    }
}
