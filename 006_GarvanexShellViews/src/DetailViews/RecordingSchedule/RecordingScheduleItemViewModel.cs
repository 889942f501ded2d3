/*
 * Dialog view model that edits one recording schedule entry: its day, time of day and recording
 * profile. The constructor reads these from the entry, taking the profile from the session's
 * cached data by its id and the day and time from a ScheduleItem, then resets change tracking. OK
 * validates, writes the profile id and a seconds value back into the same entry object, and closes
 * with true. Cancel closes with false.
 */
using System;
using System.Drawing;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
	public sealed class RecordingScheduleItemViewModel : DialogViewModel
	{
		#region Fields

		private readonly RecordingScheduleItem _recordingScheduleItem;

		[TrackChanges]
		private int _day;

		[TrackChanges]
		private IResource _recordingProfile;

		[TrackChanges]
		private DateTime _time;

		#endregion Fields

		#region Constructors

		public RecordingScheduleItemViewModel(RecordingScheduleItem recordingScheduleItem)
		{
			this.IconBitmap = Images.icon_16_recording_schedule;
			this.Caption = Resources.RecordingScheduleItemViewModel_Caption;
			this.Result = new CsObjectViewDialogResult();
			_recordingScheduleItem = recordingScheduleItem;
			HardCommand okCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
			RegisterCommand(this.OkCommand = okCommand);
			HardCommand cancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
			RegisterCommand(this.CancelCommand = cancelCommand);
			HardCommand changeControllerCommand = new HardCommand(ExecuteChangeControllerCommand);
			RegisterCommand(this.ChangeControllerCommand = changeControllerCommand);
			// A profile id of 0 means no profile, so the property stays null rather than being
			// looked up.
			this.RecordingProfile = _recordingScheduleItem.RecordingProfileResourceId == 0
				? null
				: Globals.CurrentSession.DataReader.GetCachedItem<Resource>(_recordingScheduleItem.RecordingProfileResourceId);

			var schedule = new ScheduleItem(recordingScheduleItem);
			Day = schedule.Day;
			Time = schedule.Time;

			// The registered delegate reports a change whenever the entry's Id is 0, so a new
			// entry can be confirmed without edits.
			this.RegisterGetIsChangedDelegate(() => _recordingScheduleItem.Id == 0);
			// Runs after Day, Time and RecordingProfile are set, so those initial values do not
			// count as user changes.
			ResetChanges();
			this.UpdateState();
		}

		#endregion Constructors

		#region Cs50DependencyProperties

		[NotifyPropertyChanged(false)]
		public int Day
		{
			get { return _day; }
			set { SetField2(ref _day, value); }
		}

		[NotifyPropertyChanged(false)]
		public IResource RecordingProfile
		{
			get { return _recordingProfile; }
			set { SetField2(ref _recordingProfile, value); }
		}

		[NotifyPropertyChanged(false)]
		public Image RecordingProfileImage => (this._recordingProfile?.Id ?? 0) != 0
			? ImageHelper.GetImage16(this._recordingProfile)
			: null;

		[NotifyPropertyChanged(false)]
		public string RecordingProfileTitle => _recordingProfile != null
			? CsObjectHelpers.GetDisplayTitle(_recordingProfile)
			: Resources.RecordingScheduleItemViewModel_RecordingProfileTitle_Empty;

		[NotifyPropertyChanged(false)]
		public DateTime Time
		{
			get { return _time; }
			set { SetField2(ref _time, value); }
		}

		#endregion Cs50DependencyProperties

		#region Cs50ReadOnlyProperties

		[NotNull]
		public ICommand CancelCommand { get; }

		[NotNull]
		public ICommand ChangeControllerCommand { get; }

		[NotNull]
		public ICommand OkCommand { get; }

		#endregion Cs50ReadOnlyProperties

		#region Cs50Commands

		private bool CanExecuteCancelCommand()
		{
			return true;
		}

		private bool CanExecuteOkCommand()
		{
			// OK stays disabled until IsChanged is true.
			return this.IsChanged;
		}

		private void ExecuteCancelCommand()
		{
			Close(false);
		}

		private void ExecuteChangeControllerCommand()
		{
			// Starts from null, and the property is replaced only when the selection call returns
			// true, so a cancelled selection keeps the current profile.
			IResource resource = null;
			if (Utils.SelectRecordingProfile(ref resource, true))
				this.RecordingProfile = resource;
		}

		private void ExecuteOkCommand()
		{
			if (!this.Validate())
			{
				RaiseValidationError();
				return;
			}

			// No profile is stored as 0, the same value the constructor treats as empty.
			_recordingScheduleItem.RecordingProfileResourceId = _recordingProfile?.Id ?? 0;

			int seconds;
			seconds = ConversionHelpers.ConvertWeekDayTimeToSeconds(Day, Time);
			// Days up to 6 are converted against the span of a week. Larger days are converted
			// against one day, then offset by Day whole days, so Day 7 adds 7 * SecondsPerDay.
			if (Day <= 6)
			{
				_recordingScheduleItem.Time = ConversionHelpers.FromUiToServerSeconds1(seconds, ScheduleItem.SecondsPerWeek);
			}
			else
			{
				_recordingScheduleItem.Time = ConversionHelpers.FromUiToServerSeconds1(seconds, ScheduleItem.SecondsPerDay) + Day * ScheduleItem.SecondsPerDay;
			}

			Close(true);
		}

		#endregion Cs50Commands
	}
}
