using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views.Passwords
{
    /// <summary>
    /// The dialog that sets a password: the existing one (when it must be proven), the new one
    /// and a hint. OK closes it only when the fields are valid.
    /// </summary>
    public class SetPasswordDialogViewModel : DialogViewModel
    {
        public SetPasswordDialogViewModel()
        {
            Validation = ValidationType.ValidateOnUpdate;
            ExistingPass = new BaseProperty<string>(null) { Validation = ValidationType.ValidateOnUpdate };
            Pass1 = new BaseProperty<string>(null) { Validation = ValidationType.ValidateOnUpdate };
            Hint = new BaseProperty<string>(null);
            RegisterSubModel(() => ExistingPass);
            RegisterSubModel(() => Pass1);
            RegisterSubModel(() => Hint);
        }

        /// <summary>
        /// The password set so far; not applicable where it needs no proof.
        /// </summary>
        public BaseProperty<string> ExistingPass { get; }

        public BaseProperty<string> Pass1 { get; }

        public BaseProperty<string> Hint { get; }

        /// <summary>
        /// Closes the dialog as accepted when every field is valid; otherwise shows the errors.
        /// </summary>
        public void Accept()
        {
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            Close(true);
        }
    }
}
