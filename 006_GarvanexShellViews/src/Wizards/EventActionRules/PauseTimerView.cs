/*
 * A pause-timer dialog that creates its own view model, binds the OK and cancel buttons to its
 * commands, and two-way binds the delay and pause-mode editors. The pause-mode radio list is
 * filled from a global lookup on load. The pause-mode label, line and list are disabled whenever
 * the delay is zero.
 */
using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public partial class PauseTimerView : DialogControlBase, IDialogView
    {
        public PauseTimerView()
        {
            InitializeComponent();
            ViewModel = new PauseTimerViewModel();
        }
        public PauseTimerViewModel ViewModel { get; }
        #region Implementation of IView
        object IView.ViewModel { get => this.ViewModel; set { } }
        #endregion

        #region Implementation of IDialogView
        IDialogViewModel IDialogView.DialogViewModel => this.ViewModel;
        /// <summary>
        /// No default accept or cancel button is exposed; OK and cancel act only through the
        /// command bindings.
        /// </summary>
        IButtonControl IDialogView.AcceptButton => null;
        IButtonControl IDialogView.CancelButton => null;

        #endregion // Implementation of IDialogView

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The lookup items are loaded before binding, so the radio list already holds them
            // when PauseMode is pushed into SelectedValue.
            _pauseMode.SetData(Globals.Lookups.EventActionRulePauseModes);

            BindViewModel();
        }

        private void BindViewModel()
        {
            this.ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand,
                BindingOptions.ExecuteOnceResetUnlessDefined);

            this.ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand,
                BindingOptions.ExecuteOnceResetUnlessDefined);

            this.ControlBindings.AddBinding(_delay, x => x.EditValue, ViewModel, x => x.Delay);

            this.ControlBindings.AddBinding(_pauseMode, x => x.SelectedValue, ViewModel, x => x.PauseMode);

            // This runs on every Delay change. For example, 00:00:30 enables the pause-mode
            // controls, and 00:00:00 disables them.
            this.ControlBindings.AddActionPropertyBinding(this, ViewModel, model => model.Delay,
                (view, delay) =>
                {
                    var isEnabled = delay != TimeSpan.Zero;
                    _pauseMode.Enabled = isEnabled;
                    _pauseModeLabel.Enabled = isEnabled;
                    _pauseModeLine.Enabled = isEnabled;
                });
        }
    }
}
