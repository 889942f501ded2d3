/*
 * Holds the grid of calendar dates and runs its add, edit and delete commands, opening the day
 * dialog for add and edit. Current is the selected row, and edit and delete are allowed only while
 * it is set.
 */
using System;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings.Filters;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    /// <summary>
    /// The dates of a calendar with the day each is scheduled as. A date is added or edited in the
    /// day dialog, which keeps the dates unique.
    /// </summary>
    public sealed class DaysGridViewModel : ChangeableViewModel
    {
        private DayItem _current;

        public DaysGridViewModel()
        {
            AddCommand = new HardCommand(ExecuteAddCommand);
            EditCommand = new HardCommand(ExecuteEditCommand, () => Current != null);
            DeleteCommand = new HardCommand(ExecuteDeleteCommand, () => Current != null);
            RegisterCommand(AddCommand);
            RegisterCommand(EditCommand);
            RegisterCommand(DeleteCommand);
        }

        public UiBindingList<DayItem> Items { get; } = new UiBindingList<DayItem>();

        [NotifyPropertyChanged(false)]
        public DayItem Current
        {
            get { return _current; }
            set
            {
                _current = value;
                // Called on every assignment, null included.
                Update();
            }
        }

        public ICommand AddCommand { get; }

        public ICommand EditCommand { get; }

        public ICommand DeleteCommand { get; }

        private void ExecuteAddCommand()
        {
            // A new entry starts on today, with Day set to today's DayOfWeek as an int (Sunday 0
            // to Saturday 6). It joins Items and becomes Current only if the dialog is accepted.
            var item = new DayItem { Date = DateTime.Today, Day = (int)DateTime.Today.DayOfWeek };
            if (ShowDayDialog(item))
            {
                Items.Add(item);
                Current = item;
            }
        }

        private void ExecuteEditCommand()
        {
            if (ShowDayDialog(Current))
            {
                // The item was edited in place, so ResetItem at its index signals that this row
                // changed.
                Items.ResetItem(Items.IndexOf(Current));
                Update();
            }
        }

        private void ExecuteDeleteCommand()
        {
            Items.Remove(Current);
            // Clearing Current leaves no stale selection, so Edit and Delete can no longer run on
            // the removed item.
            Current = null;
        }

        /// <summary>
        /// The dialog writes into the item only when it is accepted.
        /// </summary>
        private bool ShowDayDialog(DayItem item)
        {
            // The dialog gets the whole list so it can check the date against the others; the
            // using block disposes the view once the dialog returns.
            var viewModel = new DayItemViewModel { Items = Items, RecordingScheduleItem = item };
            using (var view = new DayItemView(viewModel))
            {
                return DialogUtils.ShowDialogView(view);
            }
        }
    }
}
