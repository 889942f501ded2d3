using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views.Passwords
{
    /// <summary>
    /// The plain frame of the password dialogs: labelled fields one under the other and the OK
    /// and Cancel buttons the dialog accepts and cancels with.
    /// </summary>
    public abstract class PasswordDialogView : GarvanexXtraUserControl, IDialogView
    {
        private readonly TableLayoutPanel _layout;
        private readonly Button _ok;
        private readonly Button _cancel;

        protected PasswordDialogView()
        {
            _layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            _ok = new Button { Text = "OK" };
            _cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            _ok.Click += (sender, e) => OnAccept();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_ok);
            Controls.Add(_layout);
            Controls.Add(buttons);
            Size = new System.Drawing.Size(360, 160);
        }

        public abstract IDialogViewModel DialogViewModel { get; }

        public abstract object ViewModel { get; set; }

        public IButtonControl AcceptButton => _ok;

        public IButtonControl CancelButton => _cancel;

        /// <summary>
        /// Adds a labelled text field that writes what is typed into the property.
        /// </summary>
        protected TextBox AddField(string caption, BaseProperty<string> property, bool isPassword)
        {
            var textBox = new TextBox { Width = 220, UseSystemPasswordChar = isPassword, Text = property.ValueT ?? "" };
            textBox.TextChanged += (sender, e) => property.Value = textBox.Text;
            AddRow(caption, textBox);
            return textBox;
        }

        protected void AddRow(string caption, Control control)
        {
            _layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            _layout.Controls.Add(control);
        }

        protected abstract void OnAccept();
    }
}
