/*
 * Dialog view model that edits one DayItem's Day and Date through private copies and writes them
 * back only when OK passes validation. Setting RecordingScheduleItem loads the item's values
 * straight into the backing fields, then resets change tracking so the loaded state counts as
 * unchanged. Items holds the sibling entries checked by the uniqueness rule on Date. Cancel closes
 * with false and leaves the item untouched. OK validates, raises a validation error and stays open
 * on failure, otherwise copies both values back and closes with true.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Infrastructure.Bindings.Filters;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Infrastructure;
using System;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    public sealed class DayItemViewModel : DialogViewModel
    {
        private DateTime _date;
        private int _day;
        private DayItem _recordingScheduleItem;

        public DayItemViewModel()
        {
            Caption = Properties.Resources.RecordingScheduleDetailView_DayColumn_Caption;
            Result = new CsObjectViewDialogResult();
            IconBitmap = Images.icon_16_recording_schedule;

            var ok = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            OkCommand = ok;
            RegisterCommand(ok);

            var cancel = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            CancelCommand = cancel;
            RegisterCommand(cancel);

            // Date passes when no entry in Items has the same date, or when the first entry with
            // that date is the item being edited. For example, editing item A dated the 5th and
            // keeping the 5th passes because the match is A itself, while choosing a date held by
            // item B fails. A null Items list makes the first test true, so the rule passes.
            AddValidationRule(() => Date,
                () => this,
                x => Items?.FirstOrDefault(i => i.Date == x.Date) == null ||
                     Items.FirstOrDefault(i => i.Date == x.Date) == x.RecordingScheduleItem,
                x => string.Format(Properties.Resources.GenericValidation_FieldNotUnique_ErrorFormat));
        }

        public IList<DayItem> Items { get; set; }

        public DayItem RecordingScheduleItem
        {
            get { return _recordingScheduleItem; }
            set
            {
                // When SetField reports no change, the fields are not reloaded and tracked changes
                // are kept.
                if (!PropertyChangedNotifier.SetField(ref _recordingScheduleItem, value))
                {
                    return;
                }

                // The backing fields are written directly instead of through the Day and Date
                // setters, so loading does not itself register as an edit before ResetChanges.
                _day = _recordingScheduleItem.Day;
                _date = _recordingScheduleItem.Date;

                ResetChanges();
                Update();
            }
        }

        public ICommand CancelCommand { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Day { get => _day; set => SetField2(ref _day, value); }

        public ICommand OkCommand { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public DateTime Date { get => _date; set => SetField2(ref _date, value); }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private bool CanExecuteOkCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        /// <summary>
        /// Until this point the edits live only in _day and _date; the shared DayItem is changed
        /// only after validation succeeds.
        /// </summary>
        private void ExecuteOkCommand()
        {
            if (!Validate())
            {
                RaiseValidationError();

                return;
            }

            _recordingScheduleItem.Day = Day;
            _recordingScheduleItem.Date = Date;

            Close(true);
        }
    }
}
