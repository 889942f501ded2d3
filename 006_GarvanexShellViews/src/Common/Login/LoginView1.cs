using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// The simple login dialog: server, user name and password, with OK and Cancel bound to the view
    /// model's commands, so that OK builds the connection from what was typed, and a link to the
    /// advanced dialog with the saved connections.
    /// </summary>
    public class LoginView1 : LoginViewBase
    {
        private readonly GarvanexTextBox _host = new GarvanexTextBox { Caption = Resources.LoginView1_Server_Caption, Description = Resources.LoginView1_Server_Description };

        public LoginView1()
            : base(Resources.LoginView1_AdvancedMode_Link)
        {
            ViewModelType = typeof(LoginView1Model);
            AddFields(_host, UsernameBox, PasswordBox);

            ViewModelBinding += (sender, e) =>
            {
                var vm = (LoginView1Model)ViewModel;
                ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, vm, x => x.Host);
                ControlBindings.AddBinding(UsernameBox.TextEdit, x => x.EditValue, vm, x => x.Username);
                ControlBindings.AddBinding(PasswordBox.TextEdit, x => x.EditValue, vm, x => x.Password);
                BindCommands(vm.SwitchToAdvancedModeCommand, vm.OkCommand, vm.CancelCommand);
                _host.Enabled = vm.IsServerChangeAllowed;
                UsernameBox.Enabled = vm.IsUserChangeAllowed;
            };
        }
    }
}
