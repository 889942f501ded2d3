/*
 * Binds a settings form for a legacy access-control connection to its view model and shows only
 * the fields that the selected access control type uses. The constructor builds the controls and
 * hooks the binding and unbinding events. On binding, each editor is tied to a view model
 * property, and a property action reacts to AccessControlType by hiding every field, then showing
 * that type's subset. Field captions are then copied into the view model's FieldNames and an error
 * manager is registered; unbinding clears the bindings.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Legacy;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Legacy
{
    public partial class LegacyConfigView : GarvanexXtraView
    {

        public LegacyConfigView()
        {
            InitializeComponent();

            ViewModelType = typeof(LegacyConfigViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if ViewModel is not a LegacyConfigViewModel.
            var viewModel = (LegacyConfigViewModel) ViewModel;

            ControlBindings.AddBinding(_host.TextEdit, r => r.EditValue, viewModel,
                s => s.Host);
            ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, viewModel,
                x => x.Port);
            ControlBindings.AddBinding(_instance.TextEdit, x => x.EditValue, viewModel,
                s => s.Instance);
            ControlBindings.AddBinding(_apiKey.TextEdit, x => x.EditValue, viewModel,
                x => x.ApiKey);
            // One-way because the designer makes this memo read-only, so the thumbprint only flows
            // from the view model into the control.
            ControlBindings.AddOneWayBinding(_gallagherClientCerificateThumbprint.MemoEdit, x => x.EditValue,
                viewModel, x => x.ClientCertificateThumbprint);
            ControlBindings.AddBinding(_clientId.TextEdit, x => x.EditValue, viewModel,
                x => x.ClientId);
            ControlBindings.AddBinding(_https.CheckEdit, x => x.EditValue, viewModel, x => x.IsHttps);
            ControlBindings.AddBinding(_integrationLicense.Edit, x => x.EditValue, viewModel,
                x => x.IsIntegrationLicense);

            ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, viewModel,
                x => x.Username);
            // Password state lives on PasswordBlock rather than the view model itself: the check
            // box follows IsPasswordSet and the first entry box follows Password1. The re-enter
            // box is disabled in the designer, so no second password value is bound.
            ControlBindings.AddBinding(_password.CheckEdit, x => x.EditValue, viewModel.PasswordBlock,
                x => x.IsPasswordSet.Value);
            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, viewModel.PasswordBlock,
                x => x.Password1.Value);

            ControlBindings.AddActionPropertyBinding(this, viewModel, x => x.AccessControlType, (view, value) =>
            {
                // Painting and layout of the table are suspended while up to ten visibility flags
                // change, so the table only relayouts once the using blocks end.
                using (_table.NoRedraw())
                using (_table.NoLayout())
                {
                    // Hiding all ten fields first means a switch from, say, Moxa to Make also
                    // hides ClientId and Https, which the Make case never touches; a type with no
                    // case leaves every field hidden.
                    _host.Visible = false;
                    _port.Visible = false;
                    _instance.Visible = false;
                    _apiKey.Visible = false;
                    _gallagherClientCerificateThumbprint.Visible = false;
                    _username.Visible = false;
                    _password.Visible = false;
                    _clientId.Visible = false;
                    _https.Visible = false;
                    _integrationLicense.Visible = false;

                    switch (value)
                    {
                        case AccessControlTypes.VelocityAccessControl:
                        case AccessControlTypes.Innerrange:
                            _host.Visible = true;
                            _port.Visible = true;
                            _username.Visible = true;
                            _password.Visible = true;
                            break;
                        case AccessControlTypes.Make:
                            _instance.Visible = true;
                            _username.Visible = true;
                            _password.Visible = true;
                            break;
                        case AccessControlTypes.AccessControlGallaher:
                            _host.Visible = true;
                            _port.Visible = true;
                            // The API key field is shared by Gallagher and Pelco, so each case
                            // sets its own description; the text last assigned stays until another
                            // of these two cases overwrites it.
                            _apiKey.Description = Garvanex.Shell.Properties.Resources.GallagherApiKey_Description;
                            _apiKey.Visible = true;
                            _gallagherClientCerificateThumbprint.Visible = true;
                            _integrationLicense.Visible = true;
                            break;
                        case AccessControlTypes.Pelco:
                            _host.Visible = true;
                            _port.Visible = true;
                            _apiKey.Description =
                                Garvanex.Shell.Properties.Resources.GsfApiKey_Description;
                            _apiKey.Visible = true;

                            break;
                        case AccessControlTypes.Moxa:
                            _host.Visible = true;
                            _port.Visible = true;
                            _username.Visible = true;
                            _password.Visible = true;
                            _clientId.Visible = true;
                            _https.Visible = true;
                            break;
                    }
                }
            });

            // FieldNames maps view model property names to the captions shown on screen; these
            // four properties get their captions from the controls.
            viewModel.FieldNames[nameof(viewModel.Port)] = _port.Caption;
            viewModel.FieldNames[nameof(viewModel.ApiKey)] = _apiKey.Caption;
            viewModel.FieldNames[nameof(viewModel.ClientCertificateThumbprint)] =
                _gallagherClientCerificateThumbprint.Caption;
            viewModel.FieldNames[nameof(viewModel.ClientId)] = _clientId.Caption;

            // Registered after the bindings, with the view model as its data source, so property
            // errors from viewModel are shown on this view's controls.
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = viewModel});
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes the bindings added in View_ViewModelBinding, so the view no longer follows
            // the old view model.
            ControlBindings.Clear();
        }
    }
}
