/*
 * Lays out the editors for one access control connection and binds each to a property of its view
 * model. The constructor builds the controls first, names the view model type and hooks the
 * binding events. When a view model is bound, the handler wires each editor to its property, hands
 * validation the on-screen captions and attaches an error display. Unbinding clears those bindings
 * again.
 */
#pragma warning disable 0108

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.InnerRangeIntegriti
{
    using Garvanex.Controls.BaseUserControls;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Garvanex.Infrastructure.Bindings;
    using System;
    using System.ComponentModel;

    public class InnerRangeIntegritiConfigView : GarvanexXtraView
    {
        /// <summary>
        /// Stays null unless a component is assigned to it, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private IContainer components;
        private GarvanexTableLayoutPanel _table;
        private GarvanexTextBox _host;
        private GarvanexTextBox _port;
        private GarvanexTextBox _username;
        /// <summary>
        /// The check box is bound to IsPasswordSet and the first text box to Password1; re-entry is
        /// turned off in InitializeComponent, so there is no second text box to bind.
        /// </summary>
        private GarvanexCheckedPasswordBox2 _password;
        private GarvanexTextBox _connectionTimeout;
        private GarvanexTextBox _tempUnlockTime;
        private GarvanexCheckBox _https;
        private GarvanexTextBox _pathPrefix;
        private GarvanexTextBox _apiKey;

        public InnerRangeIntegritiConfigView()
        {
            // Has to run first, because the binding handler reads the Edit parts of the controls
            // created here.
            this.InitializeComponent();
            // The binding handler casts base.ViewModel to this same type, so the two must stay in
            // step.
            base.ViewModelType = typeof(InnerRangeIntegritiConfigViewModel);
            base.ViewModelBinding += new EventHandler(this.View_ViewModelBinding);
            base.ViewModelUnbinding += new EventHandler(this.View_ViewModelUnbinding);
        }

        /// <summary>
        /// Adds one binding per editor, then stores each label's caption in FieldNames under the
        /// property name passed to SetProperty2, so validation messages show the caption the user
        /// sees, and finally registers an error manager on the view model to show those messages.
        /// </summary>
        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            // Each binding uses OnPropertyChanged, so change tracking and validation see every
            // keystroke rather than waiting until focus leaves the field.
            InnerRangeIntegritiConfigViewModel viewModel = (InnerRangeIntegritiConfigViewModel) base.ViewModel;
            ((ComponentBindings) base.ControlBindings).AddBinding<GarvanexTextEdit, object, InnerRangeIntegritiConfigViewModel, string>(this._host.Edit, x => x.EditValue, viewModel, x => x.Host, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            ((ComponentBindings) base.ControlBindings).AddBinding<GarvanexTextEdit, object, InnerRangeIntegritiConfigViewModel, int>(this._port.Edit, x => x.EditValue, viewModel, x => x.Port, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            ((ComponentBindings) base.ControlBindings).AddBinding<GarvanexTextEdit, object, InnerRangeIntegritiConfigViewModel, string>(this._username.Edit, x => x.EditValue, viewModel, x => x.Username, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            ((ComponentBindings) base.ControlBindings).AddBinding<GarvanexCheckEdit, object, PasswordBlockProperty, object>(this._password.CheckEdit, x => x.EditValue, viewModel.PasswordBlock, x => x.IsPasswordSet.Value, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            ((ComponentBindings) base.ControlBindings).AddBinding<GarvanexTextEdit, object, PasswordBlockProperty, object>(this._password.TextEdit, x => x.EditValue, viewModel.PasswordBlock, x => x.Password1.Value, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            ((ComponentBindings) base.ControlBindings).AddBinding<GarvanexTextEdit, object, InnerRangeIntegritiConfigViewModel, string>(this._pathPrefix.Edit, x => x.EditValue, viewModel, x => x.PathPrefix, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            ((ComponentBindings) base.ControlBindings).AddBinding<GarvanexTextEdit, object, InnerRangeIntegritiConfigViewModel, string>(this._apiKey.Edit, x => x.EditValue, viewModel, x => x.ApiKey, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            ((ComponentBindings) base.ControlBindings).AddBinding<GarvanexTextEdit, object, InnerRangeIntegritiConfigViewModel, int>(this._connectionTimeout.Edit, x => x.EditValue, viewModel, x => x.ConnectionTimeout, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            ((ComponentBindings) base.ControlBindings).AddBinding<GarvanexTextEdit, object, InnerRangeIntegritiConfigViewModel, int>(this._tempUnlockTime.Edit, x => x.EditValue, viewModel, x => x.TempUnlockTime, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            ((ComponentBindings) base.ControlBindings).AddBinding<GarvanexCheckEdit, object, InnerRangeIntegritiConfigViewModel, bool>(((DetailedCheckbox) this._https).Edit, x => x.EditValue, viewModel, x => x.Secure, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            ((ValidatableViewModel) viewModel).FieldNames["Host"] = ((DetailedLabel) this._host).Caption;
            ((ValidatableViewModel) viewModel).FieldNames["Port"] = ((DetailedLabel) this._port).Caption;
            ((ValidatableViewModel) viewModel).FieldNames["Username"] = ((DetailedLabel) this._username).Caption;
            ((ValidatableViewModel) viewModel).FieldNames["PathPrefix"] = ((DetailedLabel) this._pathPrefix).Caption;
            ((ValidatableViewModel) viewModel).FieldNames["ConnectionTimeout"] = ((DetailedLabel) this._connectionTimeout).Caption;
            ((ValidatableViewModel) viewModel).FieldNames["TempUnlockTime"] = ((DetailedLabel) this._tempUnlockTime).Caption;
            ((ValidatableViewModel) viewModel).FieldNames["Secure"] = ((DetailedCheckbox) this._https).Caption;
            ((ComponentBindings) base.ControlBindings).Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
        }

        /// <summary>
        /// Clears what the binding handler added to ControlBindings, so the controls stop writing
        /// into a view model that is being detached.
        /// </summary>
        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            ((ComponentBindings) base.ControlBindings).Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout and begins initialisation on every editor, applies resources and
        /// settings, then ends initialisation and resumes layout, so the table is laid out once
        /// with the final values. Position comes from the row given to Controls.Add, not from call
        /// order: host, port, user name, password, path prefix, API key, connection timeout, unlock
        /// time and the secure check box fill rows 0 to 8.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InnerRangeIntegritiConfigView));
            this._table = new GarvanexTableLayoutPanel();
            this._pathPrefix = new GarvanexTextBox();
            this._https = new GarvanexCheckBox();
            this._tempUnlockTime = new GarvanexTextBox();
            this._connectionTimeout = new GarvanexTextBox();
            this._host = new GarvanexTextBox();
            this._port = new GarvanexTextBox();
            this._username = new GarvanexTextBox();
            this._password = new GarvanexCheckedPasswordBox2();
            this._apiKey = new GarvanexTextBox();
            this._table.SuspendLayout();
            this._pathPrefix.TextEditProperties.BeginInit();
            ((DetailedCheckbox) this._https).CheckEditProperties.BeginInit();
            this._tempUnlockTime.TextEditProperties.BeginInit();
            this._connectionTimeout.TextEditProperties.BeginInit();
            this._host.TextEditProperties.BeginInit();
            this._port.TextEditProperties.BeginInit();
            this._username.TextEditProperties.BeginInit();
            this._password.CheckEditProperties.BeginInit();
            this._password.TextEdit1Properties.BeginInit();
            this._password.TextEdit2Properties.BeginInit();
            this._apiKey.TextEditProperties.BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._pathPrefix, 0, 4);
            this._table.Controls.Add(this._apiKey, 0, 5);
            this._table.Controls.Add(this._https, 0, 8);
            this._table.Controls.Add(this._tempUnlockTime, 0, 7);
            this._table.Controls.Add(this._connectionTimeout, 0, 6);
            this._table.Controls.Add(this._host, 0, 0);
            this._table.Controls.Add(this._port, 0, 1);
            this._table.Controls.Add(this._username, 0, 2);
            this._table.Controls.Add(this._password, 0, 3);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0f;
            this._table.Name = "_table";
            resources.ApplyResources(this._pathPrefix, "_pathPrefix");
            this._pathPrefix.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._pathPrefix.Name = "_pathPrefix";
            resources.ApplyResources(this._https, "_https");
            ((DetailedCheckbox) this._https).Checked = false;
            ((DetailedCheckbox) this._https).CheckEditProperties.Caption = resources.GetString("_https.CheckEditProperties.Caption");
            ((DetailedCheckbox) this._https).CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles) (-2);
            ((DetailedCheckbox) this._https).IsDescriptionVisible = true;
            this._https.Name = "_https";
            resources.ApplyResources(this._tempUnlockTime, "_tempUnlockTime");
            this._tempUnlockTime.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._tempUnlockTime.Name = "_tempUnlockTime";
            resources.ApplyResources(this._connectionTimeout, "_connectionTimeout");
            this._connectionTimeout.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._connectionTimeout.Name = "_connectionTimeout";
            resources.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._host.Name = "_host";
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._port.Name = "_port";
            resources.ApplyResources(this._username, "_username");
            this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._username.Name = "_username";
            resources.ApplyResources(this._password, "_password");
            this._password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
            this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._password.IsDescriptionVisible = true;
            this._password.IsPanelAutoDisabled = false;
            this._password.IsReenterPasswordEnabled = false;
            this._password.Name = "_password";
            this._password.TextEdit1Properties.UseChangedBackColor = true;
            this._password.TextEdit2Properties.UseChangedBackColor = true;
            resources.ApplyResources(this._apiKey, "_apiKey");
            this._apiKey.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._apiKey.Name = "_apiKey";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this._table);
            this.Name = "InnerRangeIntegritiConfigView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._pathPrefix.TextEditProperties.EndInit();
            ((DetailedCheckbox) this._https).CheckEditProperties.EndInit();
            this._tempUnlockTime.TextEditProperties.EndInit();
            this._connectionTimeout.TextEditProperties.EndInit();
            this._host.TextEditProperties.EndInit();
            this._port.TextEditProperties.EndInit();
            this._username.TextEditProperties.EndInit();
            this._password.CheckEditProperties.EndInit();
            this._password.TextEdit1Properties.EndInit();
            this._password.TextEdit2Properties.EndInit();
            this._apiKey.TextEditProperties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
