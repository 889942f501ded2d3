using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard
{
    /// <summary>
    /// The details page of an ActiveGuard service: its title, group and server, as every service's.
    /// </summary>
    public class ActiveGuardExternalServiceDetailView : ExternalServiceDetailView
    {
    }

    /// <summary>
    /// The view model of the ActiveGuard details page: the service's title, group and server.
    /// </summary>
    public class ActiveGuardExternalServiceDetailViewModel : ExternalServiceDetailViewModel
    {
    }

    /// <summary>
    /// The list of the service's alarm rules on the events page.
    /// </summary>
    public class ActiveGuardEventsTableView : GarvanexXtraView
    {
    }

    /// <summary>
    /// The events page of an ActiveGuard service: the rules the service's alarms raise, which the
    /// server reads from the service. Until it has sent them the page shows why and edits nothing.
    /// </summary>
    public class ActiveGuardEventsPageViewModel : PlainPageViewModel
    {
        public ActiveGuardEventsPageViewModel()
        {
            EditorViewModel = new ActiveGuardEventsEditorViewModel();
        }

        /// <summary>
        /// The view model of the rules list; none while no data is received.
        /// </summary>
        public object TableViewModel { get; private set; }

        public ActiveGuardEventsEditorViewModel EditorViewModel { get; }

        /// <summary>
        /// Whether the server has sent the service's rules, watchlists and alarm types.
        /// </summary>
        public bool IsDataReceived { get; private set; }

        /// <summary>
        /// Why the data is missing; null when the server gave no reason.
        /// </summary>
        public string DataErrorMessage { get; private set; }
    }
}
