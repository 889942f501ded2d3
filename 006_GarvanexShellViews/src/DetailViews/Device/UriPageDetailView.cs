/*
 * Edits a device's address, user name and password by binding three editors to a
 * UriPageDetailViewModel when the page loads. The password box pairs a check box, bound to
 * IsSetPassword, with two text fields for Password and Password2. Its description text follows
 * IsSetPassword and IsNew. An error manager is registered over the same view model, and the host
 * box's caption is stored in the view model's FieldNames map.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Garvanex.Controls.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public partial class UriPageDetailView : DetailPageView
    {
        /// <summary>
        /// Typed store behind ViewModel, read directly by BindViewModel.
        /// </summary>
        private UriPageDetailViewModel _viewModel;

        public UriPageDetailView()
        {
            this.InitializeComponent();
        }

        public override object ViewModel
        {
            get
            {
                return this._viewModel;
            }

            set
            {
                // A wrong type throws InvalidCastException here; null passes the cast but makes
                // BindViewModel fail when the page loads.
                this._viewModel = (UriPageDetailViewModel)value;
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            this.BindViewModel();
        }

        private void BindViewModel()
        {
            this.ControlBindings.AddBinding(
                this._host.TextEdit,
                x => x.EditValue,
                this._viewModel,
                x => x.Uri,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            this.ControlBindings.AddBinding(
                this._username.TextEdit,
                x => x.EditValue,
                this._viewModel,
                x => x.Username,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            // The check box's Checked state, not its EditValue, feeds IsSetPassword, and each
            // click updates the view model at once.
            this.ControlBindings.AddBinding(
                this._password.CheckEdit,
                x => x.Checked,
                this._viewModel,
                x => x.IsSetPassword,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            this.ControlBindings.AddActionBinding(
                this._password.CheckEdit,
                this._viewModel,
                x => x.IsNew,
                (edit, viewModel) =>
                {
                    // While IsNew is true the check box is read-only, so its state comes only from
                    // the view model.
                    edit.Properties.ReadOnly = viewModel.IsNew;
                });
            this.ControlBindings.AddActionBinding(
                this._password,
                this._viewModel,
                x => x.IsSetPassword,
                (box, model) =>
                {
                    // IsSetPassword true gives the set-password text; otherwise IsNew true gives
                    // the new-password text and false gives the unchanged-password text.
                    box.DescriptionLabel.Text = model.IsSetPassword
                        ? Resources.UriPageDetailView_DescriptionLabel_IsSetPassword
                        : model.IsNew
                            ? Resources.NetworkPageDetailView_DescriptionLabel_IsNewPassword
                            : Resources.NetworkPageDetailView_DescriptionLabel_PasswordNotChanged;
                });
            // Set once at load rather than bound, so a later change to IsNew leaves this caption
            // as it was.
            this._password.Caption = this._viewModel.IsNew
                ? Resources.NetworkPageDetailView_Passwordbox_Caption_Set
                : Resources.NetworkPageDetailView_Passwordbox_Caption_New;

            this.ControlBindings.AddBinding(
                this._password.TextEdit,
                x => x.EditValue,
                this._viewModel,
                x => x.Password,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            // Password2 takes the second text field, although the designer turns off re-entry on
            // this box.
            this.ControlBindings.AddBinding(
                this._password.TextEdit2,
                x => x.EditValue,
                this._viewModel,
                x => x.Password2,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            this.ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource =this._viewModel
            });
            // The indexer replaces any earlier "Uri" entry, so loading the page again does not
            // throw.
            this._viewModel.FieldNames[nameof(UriPageDetailViewModel.Uri)] =
                this._host.Caption;
        }
    }
}
