using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// The simple login dialog: server, user name and password, with OK and Cancel bound to the view
    /// model's commands, so that OK builds the connection from what was typed.
    /// </summary>
    public class LoginView1 : GarvanexXtraView, IDialogView
    {
        private readonly GarvanexTextBox _host = new GarvanexTextBox { Caption = Resources.LoginView1_Server_Caption, Description = Resources.LoginView1_Server_Description };
        private readonly GarvanexTextBox _username = new GarvanexTextBox { Caption = Resources.LoginView1_User_Caption, IsDescriptionVisible = false };
        private readonly GarvanexTextBox _password = new GarvanexTextBox { Caption = Resources.LoginView1_Password_Caption, IsDescriptionVisible = false };
        private readonly GarvanexSimpleButton _ok = new GarvanexSimpleButton { Text = Resources.Caption_OK };
        private readonly GarvanexSimpleButton _cancel = new GarvanexSimpleButton { Text = Resources.Caption_Cancel };

        public LoginView1()
        {
            ViewModelType = typeof(LoginView1Model);
            _password.TextEditProperties.UseSystemPasswordChar = true;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_ok);
            var fields = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(12) };
            foreach (var box in new[] { _host, _username, _password })
            {
                box.Width = 380;
                fields.Controls.Add(box);
            }
            Controls.Add(fields);
            Controls.Add(buttons);
            Size = new Size(420, 280);
            MinimumSize = Size;
            MaximumSize = Size;

            ViewModelBinding += (sender, e) =>
            {
                var vm = (LoginView1Model)ViewModel;
                ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, vm, x => x.Host);
                ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, vm, x => x.Username);
                ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, vm, x => x.Password);
                ControlBindings.AddCommandBinding(_ok, vm.OkCommand);
                ControlBindings.AddCommandBinding(_cancel, vm.CancelCommand);
                ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
                _host.Enabled = vm.IsServerChangeAllowed;
                _username.Enabled = vm.IsUserChangeAllowed;
            };
            ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
        }

        public IDialogViewModel DialogViewModel => (IDialogViewModel)ViewModel;

        public IButtonControl AcceptButton => _ok;

        public IButtonControl CancelButton => _cancel;
    }
}
