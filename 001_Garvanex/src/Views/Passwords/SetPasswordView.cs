namespace Garvanex.Views.Passwords
{
    /// <summary>
    /// The dialog that sets a password and its hint (and asks for the existing password where
    /// it applies).
    /// </summary>
    public class SetPasswordView : PasswordDialogView
    {
        private SetPasswordDialogViewModel _viewModel;

        public override Infrastructure.Bindings.IDialogViewModel DialogViewModel => _viewModel;

        public override object ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = (SetPasswordDialogViewModel)value;
                if (_viewModel.ExistingPass.IsApplicable)
                {
                    AddField("Existing password", _viewModel.ExistingPass, true);
                }

                AddField("Password", _viewModel.Pass1, true);
                AddField("Hint", _viewModel.Hint, false);
            }
        }

        protected override void OnAccept()
        {
            _viewModel.Accept();
        }
    }
}
