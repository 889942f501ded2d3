using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views.Passwords
{
    /// <summary>
    /// The dialog that asks for an existing password, showing its hint when there is one.
    /// </summary>
    public class EnterPasswordDialogViewModel : DialogViewModel
    {
        private string _hint;

        public EnterPasswordDialogViewModel()
        {
            Pass = new BaseProperty<string>(null);
            RegisterSubModel(() => Pass);
        }

        public BaseProperty<string> Pass { get; }

        /// <summary>
        /// The hint given with the password; null when there is none.
        /// </summary>
        public string Hint
        {
            get { return _hint; }
            set { SetProperty2(ref _hint, value); }
        }
    }
}
