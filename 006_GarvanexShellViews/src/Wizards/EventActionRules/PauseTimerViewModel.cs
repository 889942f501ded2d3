/*
 * A pause-timer dialog exposes a Delay and a PauseMode as bindable properties. OK closes the
 * dialog with true and Cancel with false. Neither command validates the values.
 */
namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System;

	using CentralServer;

	using Garvanex.Infrastructure.Bindings;
	using Garvanex.Infrastructure.Bindings.Commands;
	using Garvanex.Shell.Properties;

	public class PauseTimerViewModel : DialogViewModel
	{
		private TimeSpan _delay;
		private EventActionRulePauseMode _pauseMode;

		public PauseTimerViewModel()
		{
			this.Caption = Resources.PauseTimerViewModel_Caption;
			// OK and Cancel are created but not passed to RegisterCommand; they are exposed
			// through the [Command(true)] properties.
			this.OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
			this.CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
		}

		#region Properties

		[Command(true)]
		public ICommand OkCommand { get; private set; }

		[Command(true)]
		public ICommand CancelCommand { get; private set; }

		public TimeSpan Delay
		{
			get { return _delay; }
			set { this.SetProperty2<TimeSpan>(ref _delay, value, nameof(Delay)); }
		}

		public EventActionRulePauseMode PauseMode
		{
			get { return _pauseMode; }
			set { this.SetProperty2<EventActionRulePauseMode>(ref _pauseMode, value, nameof(PauseMode)); }
		}

		#endregion

		#region Utility methods

		protected virtual bool CanExecuteCancelCommand()
		{
			return true;
		}

		protected virtual void ExecuteCancelCommand()
		{
			this.Close(false);
		}

		/// <summary>
		/// Always true, so any Delay, including zero, can be confirmed.
		/// </summary>
		protected virtual bool CanExecuteOkCommand()
		{
			return true;
		}

		protected virtual void ExecuteOkCommand()
		{
			this.Close(true);
		}

		#endregion
	}
}
