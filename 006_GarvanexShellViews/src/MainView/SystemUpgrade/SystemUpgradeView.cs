namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    using System;
    using System.Windows.Forms;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Shell.Properties;

    /// <summary>
    /// Implements proper bindings, keyboard and mouse event handling for SystemUpgradeView
    /// </summary>
    public partial class SystemUpgradeView : MultiDetailPageView, IInputEventPerformer
    {
        /// <summary>
        /// Only the OK button is shown. The cancel button is hidden.
        /// </summary>
        public SystemUpgradeView()
        {
            InitializeComponent();

            _okButton.Text = Resources.UpgradeSettingsView_OkButtonText;
            _cancelButton.Visible = false;
            _cancelButton.Text = Resources.UpgradeSettingsView_CancelButtonText;
            ViewModelBinding += SystemUpgradeView_ViewModelBinding;
            ViewModelUnbinding += SystemUpgradeView_ViewModelUnbinding;
            _timer.Tick += _timer_Tick;
        }

        /// <summary>
        /// Performs the on key down.
        /// </summary>
        /// <param name="e">The <see cref = "System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            (SelectedPageView as IInputEventPerformer)?.PerformOnKeyDown(e);
        }

        /// <summary>
        /// Determines whether this instance can perform on key down.
        /// </summary>
        /// <param name="e">The <see cref = "System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
        /// <returns>
        ///   <c>true</c> if this instance can perform on key down; otherwise, <c>false</c>.
        /// </returns>
        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            // Keys go to the selected page. Returns false when that page does not handle input.
            var performer = SelectedPageView as IInputEventPerformer;
            if (performer == null)
            {
                return false;
            }
            
            return performer.CanPerformOnKeyDown(e);
        }

        /// <summary>
        /// Fires every 5000 ms, as set in the designer, while the timer is enabled.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            GetViewModel().RefreshData();
        }

        private SystemUpgradeViewModel GetViewModel()
        {
            // Throws InvalidCastException unless the dialog view model wraps a
            // SystemUpgradeViewModel.
            return (SystemUpgradeViewModel)((SystemUpgradeDialogViewModel)ViewModel).MultiPageViewModel;
        }

        private void SystemUpgradeView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = GetViewModel();
            // The timer runs only while no refresh is in progress, so ticks do not overlap a
            // running refresh.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_timer, x => x.Enabled, viewModel, x => x.IsRefreshingData, x => !x);
        }

        private void SystemUpgradeView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Stopped on unbind so no tick reaches a detached view model.
            _timer.Stop();
        }
    }
}
