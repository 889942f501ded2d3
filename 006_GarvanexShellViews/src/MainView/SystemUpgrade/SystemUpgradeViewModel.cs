namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Views;

    /// <summary>
    /// The content of the system upgrade dialog: the installation files the server keeps, shown
    /// read-only and reloaded now and then, since another console may change them.
    /// </summary>
    public class SystemUpgradeViewModel : MultiPageViewModel
    {
        private bool _isRefreshingData;

        public SystemUpgradeViewModel()
        {
            Pages.Add(BaseFileLocationsPageViewModel.CreateViewModel(true));
        }

        /// <summary>
        /// Whether a reload is running.
        /// </summary>
        public bool IsRefreshingData
        {
            get { return _isRefreshingData; }
            private set { SetField2(ref _isRefreshingData, value); }
        }

        /// <summary>
        /// Reloads the pages from the server.
        /// </summary>
        public void RefreshData()
        {
            IsRefreshingData = true;
            try
            {
                Load();
            }
            finally
            {
                IsRefreshingData = false;
            }
        }

        /// <summary>
        /// Shows the pages' messages about stored files that are missing on this machine.
        /// </summary>
        public void CheckFilePackages()
        {
            Validate();
        }
    }
}
