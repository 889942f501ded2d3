/*
 * Provides a WinForms detail page for editing a mail server record. The designer part lays nine
 * editors out in one table column, and OnLoad then wires them to the view model in a fixed order:
 * it fills the security-mode lookup items, binds every editor through BindViewModel, and finally
 * attaches error display. All value bindings push to the view model on each property change.
 * ViewModel must be assigned before the page loads, because binding dereferences the stored view
 * model.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.Repository;
using Globals = Garvanex.Shell.Globals;
using System.ComponentModel;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.MailServer {
    public partial class MailServerDetailView : DetailPageView {
        /// <summary>
        /// Assigned only through the ViewModel setter; it is still null if load happens before that
        /// assignment.
        /// </summary>
        private MailServerDetailViewModel _viewModel;

        public MailServerDetailView() {
            InitializeComponent();
        }

        public override object ViewModel {
            get { return _viewModel; }
            // A direct cast, so a non-null object of another type throws InvalidCastException,
            // while null is stored as is.
            set { _viewModel = (MailServerDetailViewModel) value; }
        }

        protected override void OnLoad( EventArgs e ) {
            base.OnLoad( e );

            #region Lookups definitions
            // The lookup is given its item source before BindViewModel adds the EditValue binding
            // to SecurityMode.
            _securityMode.LookUpEdit.Properties.BindLookupEditSource(Globals.Lookups.MailServerSecurityModes);
            #endregion

            BindViewModel();

            // Error icons come from the view model through this manager. Both password edits get
            // one, while username, security mode and the two aggregation fields get none.
            var manager = new DxPropertyErrorManager(this) {DataSource = _viewModel};
            DxBiningUtils.SetupErrorProvider(_title.TextEdit, manager);
            DxBiningUtils.SetupErrorProvider(_host.TextEdit, manager);
            DxBiningUtils.SetupErrorProvider(_password.TextEdit, manager);
            DxBiningUtils.SetupErrorProvider(_password.TextEdit2, manager);
            DxBiningUtils.SetupErrorProvider(_sender.TextEdit, manager);
            DxBiningUtils.SetupErrorProvider(_port.TextEdit, manager);
        }

        private void BindViewModel() {
            ControlBindings.AddBinding(_host.TextEdit, x => x.Text, _viewModel, x => x.Host, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_port.TextEdit, x => x.Text, _viewModel, x => x.Port, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, _viewModel, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_username.TextEdit, x => x.Text, _viewModel, x => x.Username, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_password.CheckEdit, x => x.Checked, _viewModel, x => x.IsSetPassword, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            // The check box stays read-only whenever IsNew is true and is re-evaluated when IsNew
            // changes.
            ControlBindings.AddActionBinding(_password.CheckEdit, _viewModel, x => x.IsNew, (checkEdit, viewModel) => {
                checkEdit.Properties.ReadOnly = viewModel.IsNew;
            });

            ControlBindings.AddActionBinding(_password, _viewModel, x => x.IsSetPassword, (box, model) => {
                // The description follows the flag and record state: set when IsSetPassword is
                // true, otherwise "not set" for a new record and "not changed" for an existing
                // one.
                box.DescriptionLabel.Text = model.IsSetPassword ? Resources.MailServerDetailView_DescriptionLabel_IsSetPassword : (model.IsNew ? Resources.Passwordbox_Description_PasswordNotSet : Resources.Passwordbox_Description_PasswordNotChanged);
            });

            // This caption is picked once at bind time, so a later change to IsNew does not update
            // it.
            _password.Caption = _viewModel.IsNew ? Resources.Passwordbox_Caption_Set : Resources.Passwordbox_Caption_New;
            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, _viewModel, x => x.Password, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_password.TextEdit2, x => x.EditValue, _viewModel, x => x.Password2, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.AddBinding(_securityMode.LookUpEdit, x => x.EditValue, _viewModel, x => x.SecurityMode, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_sender.TextEdit, x => x.Text, _viewModel, x => x.Sender, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_aggregationCount.TextEdit, x => x.Text, _viewModel, x => x.AggregationCount, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_aggregationTime.TextEdit, x => x.Text, _viewModel, x => x.AggregationTime, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            // These three entries map view model property names to the captions shown on screen.
            // Other fields get no entry here.
            _viewModel.FieldNames["AggregationCount"] = _aggregationCount.Caption;
            _viewModel.FieldNames["AggregationTime" ] = _aggregationTime .Caption;
            _viewModel.FieldNames["Host"            ] = _host            .Caption;
        }

        protected override void Dispose( bool disposing ) {
            // Designer components are released only on an explicit dispose, but the base dispose
            // runs in both cases.
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }

            base.Dispose( disposing );
        }
    }
}
