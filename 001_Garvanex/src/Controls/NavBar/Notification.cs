namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// The badges a navigation item shows: a warning text and a critical text, each shown while
    /// it is not null.
    /// </summary>
    public class Notification
    {
        public string WarningText { get; set; }

        public string CriticalText { get; set; }
    }
}
