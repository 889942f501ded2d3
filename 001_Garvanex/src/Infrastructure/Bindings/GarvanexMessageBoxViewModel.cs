namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// The message boxes of <see cref="DialogUtils"/>: how one is shown.
    /// </summary>
    public static class GarvanexMessageBoxViewModel
    {
        public enum MessageBoxMode
        {
            /// <summary>
            /// A modal message box with its buttons.
            /// </summary>
            MessageBox,
        }
    }
}
