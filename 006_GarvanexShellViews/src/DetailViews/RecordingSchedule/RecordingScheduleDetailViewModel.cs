/*
 * Holds a recording schedule's title and an editable copy of its slots for the details page. Load
 * clones the server's slots twice: one set stays in _loaded as the baseline for change tracking,
 * and a second set is wrapped in ScheduleItem for the list, so edits never touch the baseline.
 * Adding and editing both go through the slot dialog, which works on a new or cloned
 * RecordingScheduleItem, and Items changes only when the dialog is accepted. Save writes clones of
 * the listed slots back to the resource.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    /// <summary>
    /// The recording schedule's details page: its title and its slots, added and edited through
    /// the slot dialog. Two slots may not start at the same time.
    /// </summary>
    public class RecordingScheduleDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// Clones of the slots as last loaded, compared by Key against Items to decide whether the
        /// slots have changed.
        /// </summary>
        private readonly List<RecordingScheduleItem> _loaded = new List<RecordingScheduleItem>();
        private string _title;

        public RecordingScheduleDetailViewModel()
        {
            Items = new BindingList<ScheduleItem>();
            AddItemCommand = new HardCommand(ExecuteAddItemCommand);
            RegisterCommand(AddItemCommand);
            // Edit and remove are enabled only while a slot is selected.
            EditItemCommand = new HardCommand(ExecuteEditItemCommand, () => SelectedItem != null);
            RegisterCommand(EditItemCommand);
            RemoveItemCommand = new HardCommand(ExecuteRemoveItemCommand, () => SelectedItem != null);
            RegisterCommand(RemoveItemCommand);
            // The slots count as changed when their times or profiles differ from the loaded ones.
            RegisterGetIsChangedDelegate(() => !_loaded.Select(Key).SequenceEqual(Items.Select(x => Key(x.Item))));
            // The Key comparison is in order: swapping two slots counts as a change even though
            // the set of slots is the same.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat,
                              ValidationSeverity.Error);
            // Only the times are compared, not the profiles. Slots at times A, A and B give two
            // distinct times against a count of three, so the rule fails even when the two A slots
            // use different profiles.
            AddValidationRule(() => Items, () => this, x => x.Items.Select(i => i.Item.Time).Distinct().Count() == x.Items.Count,
                              x => Resources.RecordingScheduleDetailViewModel_ItemsOverlap_Error,
                              ValidationSeverity.Error);
        }

        public ICommand AddItemCommand { get; }

        public ICommand EditItemCommand { get; }

        public ICommand RemoveItemCommand { get; }

        [TrackChanges]
        public string Title
        {
            get { return _title; }
            set { SetProperty2(ref _title, value); }
        }

        /// <summary>
        /// The slots, in the order the schedule keeps them.
        /// </summary>
        public BindingList<ScheduleItem> Items { get; }

        /// <summary>
        /// The slot the edit and remove commands act on.
        /// </summary>
        public ScheduleItem SelectedItem { get; set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var schedule = (CentralServer.RecordingSchedule)resource;
            // The field is set directly rather than through the setter. The empty-name
            // notification further down tells bindings that every property has changed, and
            // ResetChanges runs after the list is filled so the loaded values are not reported as
            // edits.
            _title = schedule.Title;
            _loaded.Clear();
            _loaded.AddRange(schedule.Items.Select(x => x.Clone()));
            Items.Clear();
            foreach (var item in _loaded)
            {
                Items.Add(new ScheduleItem(item.Clone()));
            }

            ResetChanges();
            OnPropertyChanged(string.Empty);
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var schedule = (CentralServer.RecordingSchedule)resource;
            schedule.Title = Title;
            // Clones are written, so later edits in the list do not alter the resource handed to
            // Save.
            schedule.Items = Items.Select(x => x.Item.Clone()).ToList();
        }

        /// <summary>
        /// Shows the slot dialog; true when the user accepted it, which wrote the slot.
        /// </summary>
        private static bool ShowItemDialog(RecordingScheduleItem item)
        {
            var viewModel = new RecordingScheduleItemViewModel(item);
            DialogUtils.ShowDialogView(new RecordingScheduleItemView { ViewModel = viewModel });
            return viewModel.Result.IsSuccess;
        }

        /// <summary>
        /// For example, a slot with profile id 7 gives the time's text followed by ":7". Two slots
        /// differ by key when either the time or the profile differs.
        /// </summary>
        private static string Key(RecordingScheduleItem item)
        {
            return item.Time + ":" + item.RecordingProfileResourceId;
        }

        private void ExecuteAddItemCommand()
        {
            var item = new RecordingScheduleItem();
            if (ShowItemDialog(item))
            {
                Items.Add(new ScheduleItem(item));
                UpdateState();
            }
        }

        private void ExecuteEditItemCommand()
        {
            var selected = SelectedItem;
            // The dialog edits a clone, so cancelling leaves the listed slot untouched.
            var item = selected.Item.Clone();
            if (ShowItemDialog(item))
            {
                // The slot is replaced at its own index by a new wrapper, and SelectedItem is
                // pointed at that wrapper so a following edit or remove acts on it and not on the
                // old one.
                Items[Items.IndexOf(selected)] = SelectedItem = new ScheduleItem(item);
                UpdateState();
            }
        }

        private void ExecuteRemoveItemCommand()
        {
            Items.Remove(SelectedItem);
            // The removed slot is dropped from SelectedItem, and UpdateState then re-evaluates the
            // edit and remove commands.
            SelectedItem = null;
            UpdateState();
        }
    }
}
