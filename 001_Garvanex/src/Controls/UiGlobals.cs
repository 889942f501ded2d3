namespace Garvanex.Controls
{
    /// <summary>
    /// What every view of the program shares; the program's start fills it.
    /// </summary>
    public static class UiGlobals
    {
        public static ImageStore ImageStore16 { get; set; }

        public static ImageStore ImageStore32 { get; set; }
    }
}
