namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
    /// <summary>
    /// The events and actions page of an external service.
    /// </summary>
    public class ExternalServiceEventsAndActionsPageViewModel : PlainPageViewModel
    {
    }
}
