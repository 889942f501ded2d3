namespace Garvanex.Shell.Views.DetailViews.Server.OAuth
{
    /// <summary>
    /// The server's connections page; it shows no fields.
    /// </summary>
    public class ServerConnectionView : DetailPageView
    {
        public ServerConnectionView()
        {
            Name = "ServerConnectionView";
        }
    }
}
