namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// The password of a connection as an editor shows it: whether one is set, and the new
    /// password typed. A stored password is never read back: loading gives only the flag.
    /// </summary>
    public class PasswordBlockProperty : ChangeableViewModel
    {
        public PasswordBlockProperty()
        {
            IsPasswordSet = new BaseProperty<bool>(false);
            Password1 = new BaseProperty<string>(null);
            RegisterSubModel(() => IsPasswordSet);
            RegisterSubModel(() => Password1);
        }

        [TrackChanges]
        public BaseProperty<bool> IsPasswordSet { get; }

        [TrackChanges]
        public BaseProperty<string> Password1 { get; }

        /// <summary>
        /// Starts over from the stored state: the flag as given, no password typed, nothing changed.
        /// </summary>
        public void Reset(bool isPasswordSet)
        {
            IsPasswordSet.Value = isPasswordSet;
            Password1.Value = null;
            ResetChanges();
        }
    }
}
