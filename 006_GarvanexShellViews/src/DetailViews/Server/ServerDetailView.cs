/*
 * Binds the server detail page's editors to a ServerDetailViewModel once the control loads at
 * runtime, and uses feature flags to choose which controls show. ViewModel must be set before
 * OnLoad, because BindViewModel reads _viewModel then.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public partial class ServerDetailView : DetailPageView
    {
        #region Private fields

        private ServerDetailViewModel _viewModel;

        #endregion

        #region Constructors

        public ServerDetailView()
        {
            InitializeComponent();
        }

        #endregion

        #region Public properties
        
        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws InvalidCastException for any other non-null type; null passes
            // through.
            set { _viewModel = (ServerDetailViewModel) value; }
        }

        #endregion

        #region Protected methods

        protected override void OnLoad(EventArgs e)
        {
            // In the designer there is no view model, so both base loading and binding are
            // skipped.
            if (DesignMode) return;
            base.OnLoad(e);

            BindViewModel();
        }

        #endregion

        #region Private methods

        private void BindViewModel()
        {
            // The error manager is registered before the bindings, with the same view model as its
            // data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = _viewModel });

            // Tekst
            ControlBindings.AddBinding(_title.TextEdit, e => e.EditValue, _viewModel, vm => vm.Title);
            
            // Synchronization mode

            LookupHelpers.BindLookupEditSource(_synchronizationMode.LookUpEdit.Properties, Globals.Lookups.ServerSynchronizationModes);
            ControlBindings.AddBinding(_synchronizationMode.LookUpEdit, e => e.EditValue, _viewModel, vm => vm.SyncMode);
            // The sync mode stays editable only while the server is new.
            ControlBindings.AddBinding(_synchronizationMode, e => e.Enabled, _viewModel, vm => vm.IsNew);
			
            // Server Key

            ControlBindings.AddBinding(_key.TextEdit, e => e.EditValue, _viewModel, vm => vm.Key);
            // The key is shown but is always read-only.
            _key.Enabled = false;

            ControlBindings.AddBinding(_failover.CheckEdit, e => e.Checked, _viewModel, vm => vm.IsFailoverNode);
            // This is one-way and inverted, so failover is enabled only on non-central servers.
            ControlBindings.AddOneWayBinding(_failover.CheckEdit, e => e.Enabled, _viewModel, vm => vm.IsCentralServer, x => !x);

            ControlBindings.AddBinding(_mirroring.CheckEdit, e => e.Checked, _viewModel, vm => vm.IsMirroring);

            // Uloga se treba prikazivati samo za mirroring

            if (Globals.Features.Contains(Garvanex.Data.Feature.Mirroring))
            {
                _roles.Show();
                _line1.Show();

                // These two inverse bindings show exactly one of the two checkboxes: mirroring
                // when IsMirroring is true, failover otherwise.
                ControlBindings.AddOneWayBinding(_failover, e => e.Visible, _viewModel, vm => vm.IsMirroring, x => !x);
                ControlBindings.AddOneWayBinding(_mirroring, e => e.Visible, _viewModel, vm => vm.IsMirroring);
            }
            else
            {
                // Without the Mirroring feature, all four controls stay hidden, whatever the view
                // model holds.
                _roles.Hide();
                _line1.Hide();

                _failover.Hide();
                _mirroring.Hide();

            }

            // This binding drives only Enabled, so the Visible flag set just below is not
            // overridden.
            ControlBindings.AddCommandBinding(_showVcaLicense, _viewModel.ShowOpenVcaLicenseCommand, BindingOptions.Enabled);

            if (!Globals.Features.Contains(Garvanex.Data.Feature.ForensicSearch))
            {
                _showVcaLicense.Visible = false;
            }

            // Both visibility and enabled state follow this command.
            ControlBindings.AddCommandBinding(_openVezhaPluginConfiguration, _viewModel, x => x.OpenVezhaPluginConfigurationCommand, BindingOptions.Visible, BindingOptions.Enabled);
		}
        #endregion
    }
}
