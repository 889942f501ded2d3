using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// The frame of the two login dialogs: the fields one under the other (the server, then the
    /// user name and the password), a link to the other dialog under them, and OK and Cancel at
    /// the bottom. A derived view adds its fields and binds them, then binds the commands.
    /// </summary>
    public abstract class LoginViewBase : GarvanexXtraView, IDialogView
    {
        private readonly FlowLayoutPanel _fields = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(12) };
        private readonly LinkLabel _switchMode = new LinkLabel { AutoSize = true, Margin = new Padding(3, 8, 3, 3) };
        private readonly GarvanexSimpleButton _ok = new GarvanexSimpleButton { Text = Resources.Caption_OK };
        private readonly GarvanexSimpleButton _cancel = new GarvanexSimpleButton { Text = Resources.Caption_Cancel };

        protected LoginViewBase(string switchModeText)
        {
            _switchMode.Text = switchModeText;
            PasswordBox.TextEditProperties.UseSystemPasswordChar = true;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_ok);
            Controls.Add(_fields);
            Controls.Add(buttons);
            Size = new Size(420, 300);
            MinimumSize = Size;
            MaximumSize = Size;
            ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
        }

        protected GarvanexTextBox UsernameBox { get; } = new GarvanexTextBox { Caption = Resources.LoginView1_User_Caption, IsDescriptionVisible = false };

        protected GarvanexTextBox PasswordBox { get; } = new GarvanexTextBox { Caption = Resources.LoginView1_Password_Caption, IsDescriptionVisible = false };

        public IDialogViewModel DialogViewModel => (IDialogViewModel)ViewModel;

        public IButtonControl AcceptButton => _ok;

        public IButtonControl CancelButton => _cancel;

        /// <summary>
        /// Adds the fields one under the other, the link to the other dialog after them.
        /// </summary>
        protected void AddFields(params Control[] fields)
        {
            foreach (var field in fields)
            {
                field.Width = 380;
                _fields.Controls.Add(field);
            }
            _fields.Controls.Add(_switchMode);
        }

        /// <summary>
        /// Binds the link and the buttons to the view model's commands, and shows its validation
        /// errors at the fields.
        /// </summary>
        protected void BindCommands(ICommand switchMode, ICommand ok, ICommand cancel)
        {
            ControlBindings.AddCommandBinding(_switchMode, switchMode);
            ControlBindings.AddCommandBinding(_ok, ok);
            ControlBindings.AddCommandBinding(_cancel, cancel);
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
