namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
    /// <summary>
    /// The details page of a Camio service: its title, group and server, as every service's.
    /// </summary>
    public class CamioExternalServiceDetailView : ExternalServiceDetailView
    {
    }

    /// <summary>
    /// The view model of the Camio details page: the service's title, group and server.
    /// </summary>
    public class CamioExternalServiceDetailViewModel : ExternalServiceDetailViewModel
    {
    }

    /// <summary>
    /// The cameras page of a Camio service; it shows a <see cref="CamioCamerasPageViewModel"/>.
    /// </summary>
    public class CamioCamerasPageView : DetailPageView
    {
    }

    /// <summary>
    /// The cameras page of a Camio service.
    /// </summary>
    public class CamioCamerasPageViewModel : PlainPageViewModel
    {
    }

    /// <summary>
    /// The events page of a Camio service; it shows a <see cref="CamioEventsPageViewModel"/>.
    /// </summary>
    public class CamioEventsPageView : DetailPageView
    {
    }

    /// <summary>
    /// The events page of a Camio service, whose event items the <see cref="CamioEventsEditorViewModel"/> edits.
    /// </summary>
    public class CamioEventsPageViewModel : PlainPageViewModel
    {
    }

    /// <summary>
    /// One Camio event of the events page: the query that raises it.
    /// </summary>
    public class CamioEventTableItem
    {
        public string Query { get; set; }
    }
}
