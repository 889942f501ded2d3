/*
 * Wires the auth-providers page to its view model. The constructor builds the designer controls,
 * names AuthProvidersViewModel as the view model type and subscribes to the bind and unbind
 * events. Binding ties the button to the configure command and feeds the provider count to two
 * controls. Unbinding empties the binding set.
 */
namespace Garvanex.Shell.Views.DetailViews.Server
{
    using System;

    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Controls.Controls;
    using CentralServer;
    using Garvanex.Controls.Helpers;

    public partial class AuthProvidersView : GarvanexXtraView
    {
        #region Constructors

        public AuthProvidersView()
        {
            this.InitializeComponent();
            this.ViewModelType = typeof(AuthProvidersViewModel);

            this.ViewModelBinding += this.OnViewModelBinding;
            this.ViewModelUnbinding += this.OnViewModelUnbinding;
        }

        #endregion

        #region Private Methods

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var vm = (AuthProvidersViewModel) this.ViewModel;

            // The cast relies on ViewModelType set in the constructor, so ViewModel is expected to
            // be an AuthProvidersViewModel here.
            this.ControlBindings.AddCommandBinding<GarvanexSimpleButton, AuthProvidersViewModel, ICommand>(this._configureProviders, vm, m => m.ConfigureProvidersCommand);

            this.ControlBindings.AddOneWayBinding(this._notificationProvidersErrorHolder, x => x.EditValue, vm, x => x.Providers);
            // Providers drives two controls: the error holder gets the raw count, and the label
            // gets it through the resource format string, so a count of 3 is substituted into that
            // format.
            this.ControlBindings.AddOneWayBinding(this._providersCount, x => x.Text, vm, x => x.Providers, x => string.Format(Properties.Resources.AuthProvidersView_ProvidersCount_Format, x));

            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // Undoes what OnViewModelBinding added, so each later bind starts from an empty
            // ControlBindings set.
            this.ControlBindings.Clear();
        }

        #endregion
    }
}
