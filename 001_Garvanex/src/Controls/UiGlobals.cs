namespace Garvanex.Controls
{
    /// <summary>
    /// What every view of the program shares; the program's start fills it.
    /// </summary>
    public static class UiGlobals
    {
        /// <summary>
        /// The icon of dialog windows; with none they show the system's.
        /// </summary>
        public static System.Drawing.Icon DefaultDialogIcon { get; set; }

        public static ImageStore ImageStore16 { get; set; }

        public static ImageStore ImageStore32 { get; set; }
    }
}
