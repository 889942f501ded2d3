/*
 * Builds a connection row, a lookup plus a "..." button, above the base class's user name and
 * password boxes. On binding, the lookup's list is filled from ConnectionGridItems and its value
 * is bound to ConnectionData. Each row is displayed by its Server, but the value stored is the
 * row's ConnectionData. The button, the mode link, OK and Cancel all go to the view model's
 * commands. Unbinding empties the lookup's source.
 */
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// The advanced login dialog: a saved connection picked from a drop-down or from the table of
    /// connections (the button beside it), user name and password, OK and Cancel bound to the view
    /// model's commands, and a link back to the simple dialog.
    /// </summary>
    public class LoginView2 : LoginViewBase
    {
        private readonly GarvanexLookupEditBox _connection = new GarvanexLookupEditBox { Caption = Resources.LoginView2_Connection_Caption, IsDescriptionVisible = false };
        private readonly GarvanexSimpleButton _selectConnection = new GarvanexSimpleButton { Text = "...", Width = 30, Margin = new Padding(3, 29, 3, 3) };

        public LoginView2()
            : base(Resources.LoginView2_SimpleMode_Link)
        {
            ViewModelType = typeof(LoginView2Model);
            _connection.LookUpEdit.Properties.DefaultUi();
            _connection.LookUpEdit.Properties.DisplayMember = nameof(ConnectionGridItem.Server);
            _connection.LookUpEdit.Properties.ValueMember = nameof(ConnectionGridItem.ConnectionData);
            // Equal minimum and maximum widths fix the lookup at 344 pixels; a height of 0 leaves
            // the height unconstrained.
            _connection.MinimumSize = new Size(344, 0);
            _connection.MaximumSize = new Size(344, 0);
            var connectionRow = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
            connectionRow.Controls.Add(_connection);
            connectionRow.Controls.Add(_selectConnection);
            AddFields(connectionRow, UsernameBox, PasswordBox);

            ViewModelBinding += (sender, e) =>
            {
                var vm = (LoginView2Model)ViewModel;
                _connection.LookUpEdit.Properties.BindLookupEditSource(vm.ConnectionGridItems);
                ControlBindings.AddBinding(_connection.LookUpEdit, x => x.EditValue, vm, x => x.ConnectionData);
                ControlBindings.AddBinding(UsernameBox.TextEdit, x => x.EditValue, vm, x => x.Username);
                ControlBindings.AddBinding(PasswordBox.TextEdit, x => x.EditValue, vm, x => x.Password);
                ControlBindings.AddCommandBinding(_selectConnection, vm.SelectConnectionCommand);
                BindCommands(vm.SwitchToSimpleModeCommand, vm.OkCommand, vm.CancelCommand);
                // Enabled states are read once, at binding time; later changes of
                // IsServerChangeAllowed or IsUserChangeAllowed are not followed by this code.
                _connection.Enabled = vm.IsServerChangeAllowed;
                UsernameBox.Enabled = vm.IsUserChangeAllowed;
            };
            // Detaches the list so the lookup no longer holds the view model's items.
            ViewModelUnbinding += (sender, e) => _connection.LookUpEdit.Properties.BindLookupEditSource(null);
        }
    }
}
