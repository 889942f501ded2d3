using System.Windows.Forms;

namespace Garvanex.Views.Passwords
{
    /// <summary>
    /// The dialog that asks for an existing password; the hint shows under it.
    /// </summary>
    public class EnterPasswordView : PasswordDialogView
    {
        private EnterPasswordDialogViewModel _viewModel;
        private readonly Label _hint = new Label { AutoSize = true };

        public override Infrastructure.Bindings.IDialogViewModel DialogViewModel => _viewModel;

        public override object ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = (EnterPasswordDialogViewModel)value;
                AddField("Password", _viewModel.Pass, true);
                AddRow("Hint", _hint);
                // The hint changes between tries: it is read each time it is set.
                _viewModel.PropertyChanged += (sender, e) => _hint.Text = _viewModel.Hint ?? "";
                _hint.Text = _viewModel.Hint ?? "";
            }
        }

        protected override void OnAccept()
        {
            _viewModel.Close(true);
        }
    }
}
