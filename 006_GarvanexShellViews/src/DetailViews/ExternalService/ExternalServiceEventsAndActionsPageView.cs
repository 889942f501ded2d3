namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
    /// <summary>
    /// The events and actions page of an external service; it shows an
    /// <see cref="ExternalServiceEventsAndActionsPageViewModel"/>.
    /// </summary>
    public class ExternalServiceEventsAndActionsPageView : DetailPageView
    {
    }
}
