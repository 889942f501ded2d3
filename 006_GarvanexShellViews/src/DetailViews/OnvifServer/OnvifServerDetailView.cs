/*
 * Connects the designer-built form to its view model when the view loads. The constructor only
 * builds the controls, and OnLoad runs the binding after the base load. Most editors are two-way
 * bound and push each edit to the view model at once. The server field is bound by resource id and
 * gets its value through a select command. The password box reacts to IsNew and IsSetPassword
 * through action bindings. Captions are copied into the view model's FieldNames, and an error
 * manager is registered with the view model as its data source.
 */
using System;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.OnvifServer
{
    public partial class OnvifServerDetailView : DetailPageView
    {
        public OnvifServerDetailView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Binding follows base.OnLoad, so ViewModel must already be assigned by then; the cast
            // below throws if it holds another type.
            BindViewModel();
        }

        private void BindViewModel()
        {
            var viewModel = (OnvifServerDetailViewModel)ViewModel;

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_enabled.Edit, x => x.EditValue, viewModel, x => x.IsEnabled, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.BindResourceId(_server.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
            ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, viewModel, x => x.SelectServerCommand);
            ControlBindings.AddBinding(_listeningPort.TextEdit, x => x.EditValue, viewModel, x => x.ListenPort, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, viewModel, x => x.Username, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_password.CheckEdit, x => x.Checked, viewModel, x => x.IsSetPassword, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            // While IsNew is true the password checkbox is read-only.
            ControlBindings.AddActionBinding(_password.CheckEdit, viewModel, x => x.IsNew,
                (edit, viewModel1) => { edit.Properties.ReadOnly = viewModel1.IsNew; });

            ControlBindings.AddActionBinding(_password, viewModel, x => x.IsSetPassword,
                (box, model) =>
                {
                    // For example, IsSetPassword false and IsNew true picks the new-password text;
                    // both false picks the not-changed text.
                    box.DescriptionLabel.Text = model.IsSetPassword ?
                        Properties.Resources.NetworkPageDetailView_DescriptionLabel_IsSetPassword :
                        model.IsNew ?
                        Properties.Resources.NetworkPageDetailView_DescriptionLabel_IsNewPassword :
                        Properties.Resources.NetworkPageDetailView_DescriptionLabel_PasswordNotChanged;
                });
            // Set once from IsNew, with no binding, and before the FieldNames entry below copies
            // it.
            _password.Caption = viewModel.IsNew ?
                    Properties.Resources.NetworkPageDetailView_Passwordbox_Caption_Set :
                    Properties.Resources.NetworkPageDetailView_Passwordbox_Caption_New;
            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, viewModel, x => x.Password, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_password.TextEdit2, x => x.EditValue, viewModel, x => x.Password2, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            // Keys are property names and values are the captions shown on the matching editors.
            viewModel.FieldNames[nameof(viewModel.Title)] = _title.Caption;
            viewModel.FieldNames[nameof(viewModel.ServerId)] = _server.Caption;
            viewModel.FieldNames[nameof(viewModel.ListenPort)] = _listeningPort.Caption;
            viewModel.FieldNames[nameof(viewModel.Username)] = _username.Caption;
            viewModel.FieldNames[nameof(viewModel.Password)] = _password.Caption;

            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel});
        }
    }
}
