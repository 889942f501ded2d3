namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// The server's watchdog page; it shows no fields.
    /// </summary>
    public class WatchdogView : DetailPageView
    {
        public WatchdogView()
        {
            Name = "WatchdogView";
        }
    }
}
