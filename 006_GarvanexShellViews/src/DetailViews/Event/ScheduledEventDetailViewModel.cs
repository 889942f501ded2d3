/*
 * Edits a schedule-type event: Load decodes the event's schedule data into a list of weekly times,
 * the add, edit and remove commands change that list through dialogs, and Save writes the times,
 * the repeat interval and the user calendar back into the event. Load keeps two lists, a snapshot
 * of the loaded items and a list of clones that the user edits. Change tracking compares the two
 * lists by SecondsSinceWeekStart alone. The view sets SelectedIndexes, which decides whether edit
 * and remove can run. Type decides whether RepeatTimeSec is saved as the interval or as zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class ScheduledEventDetailViewModel : EventDetailViewModel
    {
        #region Enumerations

        public enum ScheduledEventType {Scheduled, Periodical}

        #endregion

        /// <summary>
        /// Shared by all instances and set up once in the static constructor; CompareItems uses it
        /// to decide whether the item list has changed.
        /// </summary>
        private static readonly EqualityComparer ScheduleItemUpdateComparer;
        private readonly UiBindingList<ScheduledEventItem> _items;
        /// <summary>
        /// Snapshot of the items as loaded; no command edits it, so comparing it with _items shows
        /// whether the user changed the schedule.
        /// </summary>
        private readonly List<ScheduledEventItem> _originalItems;
        /// <summary>
        /// Indexes into _items, supplied by the view; they are only valid while the list keeps the
        /// order it had when the selection was made.
        /// </summary>
        private readonly List<int> _selectedIndexes;

        private ScheduledEventData _data;
        private int _interval;
        private ScheduledEventType _type;

        #region Properties

        public ICommand AddItemCommand { get; }
        public ICommand EditItemCommand { get; }
        public ICommand RemoveItemCommand { get; }

        [UsedImplicitly]
        public IList<int> SelectedIndexes
        {
            get { return _selectedIndexes; }
            set
            {
                // The incoming list is copied rather than kept, then NotifyCommands re-evaluates
                // the edit and remove commands against the new count.
                _selectedIndexes.Clear();
                _selectedIndexes.AddRange(value);
                NotifyCommands();
            }
        }

        public ICommand ChangeUserCalendarCommand { get; private set; }

        [TrackChangesAttribute]
        [NotifyPropertyChanged(raiseEvent: false)]
        public int Interval
        {
            get { return _interval; }
            set { SetField2(ref _interval, value); }
        }

        public IList<ScheduledEventItem> Items
        {
            get { return _items; }
        }

        [TrackChangesAttribute]
        [NotifyPropertyChanged(raiseEvent: false)]
        public ScheduledEventType Type
        {
            get { return _type; }
            set { SetField2(ref _type, value); }
        }

        [TrackChangesAttribute]
        [NotifyPropertyChanged(raiseEvent: false)]
        public int UserCalendarId { get; private set; }

        #endregion

        #region Constructors

        static ScheduledEventDetailViewModel()
        {
            ScheduleItemUpdateComparer = new EqualityComparer();
            // The comparer is set up for ScheduledEventItem with SecondsSinceWeekStart as its only
            // added property.
            ScheduleItemUpdateComparer.Clear<ScheduledEventItem>();
            ScheduleItemUpdateComparer.AddProperty<ScheduledEventItem, int>(x => x.SecondsSinceWeekStart);
        }

        public ScheduledEventDetailViewModel()
            : base(EventTypes.Schedule, UseOption.Optional)
        {
            _items = new UiBindingList<ScheduledEventItem>();
            _originalItems = new List<ScheduledEventItem>();
            _selectedIndexes = new List<int>();

            HardCommand addItemCommand = new HardCommand(ExecuteAddNewItemCommand);
            AddItemCommand = addItemCommand;
            RegisterCommand(addItemCommand);

            HardCommand editItemCommand = new HardCommand(ExecuteEditSelectedItemCommand, CanExecuteEditSelectedItemCommand);
            EditItemCommand = editItemCommand;
            RegisterCommand(editItemCommand);

            HardCommand removeItemCommand = new HardCommand(ExecuteRemoveSelectedItemsCommand, CanExecuteRemoveSelectedItemsCommand);
            RemoveItemCommand = removeItemCommand;
            RegisterCommand(removeItemCommand);

            this.SetCommand(x => x.ChangeUserCalendarCommand, new HardCommand(ExecuteChangeUserCalendarCommand));

            // The view model also counts as changed when the items differ from the snapshot;
            // SequenceEqual checks order, so three times in a new order count as a change even if
            // the values match.
            RegisterGetIsChangedDelegate(() => !CompareItems());

            // Interval matters only in Periodical mode; for example, Interval 10 there fails the
            // range check of 15 up to SecondsPerDay and gives a warning, while Scheduled mode
            // always passes.
            AddValidationRule<ScheduledEventDetailViewModel, int>(
                () => Interval, () => this, x =>
                    {
                        if (Type == ScheduledEventType.Scheduled)
                            return true;

                        return ValidationHelpers.IsInRange(Interval, 15, ScheduledEventItem.SecondsPerDay);
                    }, x => Resources.GenericValidation_FieldOutOfRange_ErrorFormat, ValidationSeverity.Warning);
        }

        #endregion

        #region Overrides

        public override void Load(ICSObject resource, ObjectResult response)
        {
            CentralServer.Event ev = (CentralServer.Event) resource;
            if (!resource.IsNew() && ev.EventType != MyEventType) return;

            // Both lists are emptied before base.Load, so items from a previously loaded event
            // cannot remain.
            _originalItems.Clear();
            _items.Clear();

            base.Load(resource, response);

            UserCalendarId = ev.ResourceParameterId;
            _data = ev.EventType == MyEventType ? ParameterHelper.DecodeAsScheduledEventData(ev) : new ScheduledEventData();

            if (_data.Times != null)
            {
                _originalItems.AddRange(_data.Times.Select(x => new ScheduledEventItem(x, false)));
            }
            // Items get clones so that dialog edits change only _items and the snapshot stays
            // intact for comparison.
            _items.AddRange(_originalItems.Select(x => x.Clone()));

            // A positive RepeatTimeSec marks a periodical event; for example, 300 gives Periodical
            // with Interval 300, and anything else gives Scheduled with Interval 15, the lowest
            // valid value.
            if (_data.RepeatTimeSec > 0)
            {
                // The fields are set directly instead of through the properties; ResetChanges then
                // makes this loaded state the baseline for change tracking.
                _type = ScheduledEventType.Periodical;
                _interval = _data.RepeatTimeSec;
            }
            else
            {
                _type = ScheduledEventType.Scheduled;
                _interval = 15;
            }

            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            CentralServer.Event ev = (CentralServer.Event) resource;

            ev.ResourceParameterId = UserCalendarId;

            // Times are saved in the list's current order; _data is the object decoded in Load, so
            // its other fields are encoded again unchanged.
            List<int> times = _items.Select(x => x.SecondsSinceWeekStart).ToList();
            _data.Times = times;
            
            if (_type == ScheduledEventType.Periodical)
            {
                _data.RepeatTimeSec = _interval;
            }
            else if (_type == ScheduledEventType.Scheduled)
            {
                // Zero is what Load reads back as Scheduled; the interval the user entered is not
                // saved in this mode.
                _data.RepeatTimeSec = 0;
            }

            ParameterHelper.Encode(_data, ev);
        }

        protected override string GenerateTitle()
        {
            // With no source the title is formatted with a null source name.
            string source = GetSource()?.Title;
            string type = MyEventType.GetDisplayName();
            return string.Format(Resources.ScheduledEventDetailViewModel_GenerateTitle_Format, source, type);
        }

        #endregion

        #region Commands

        private bool CanExecuteEditSelectedItemCommand()
        {
            // Editing opens a dialog for exactly one item, so it needs exactly one selected index.
            return _selectedIndexes.Count == 1;
        }

        private bool CanExecuteRemoveSelectedItemsCommand()
        {
            return _selectedIndexes.Any();
        }

        private bool CompareItems()
        {
            return _originalItems.SequenceEqual(this.Items, ScheduleItemUpdateComparer.GetComparer<ScheduledEventItem>());
        }

        private void ExecuteAddNewItemCommand()
        {
            // The new item starts at 0 seconds and is marked new; it joins the list only if the
            // dialog returns true, so cancelling discards it.
            ScheduledEventItem data = new ScheduledEventItem(0, true);
            ScheduledEventItemViewModel viewModel = new ScheduledEventItemViewModel(data);

            if (DialogUtils.ShowDialogView(new ViewWrapper()
                                               {
                                                   View = new ScheduledEventItemView() {ViewModel = viewModel},
                                                   ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.OkCancelButtons,
                                                   Caption = Resources.ScheduledEventItemViewModel_Caption,
                                               }))
            {
                // The item is no longer marked new once it is accepted into the list.
                data.IsNew = false;
                _items.Add(data);
                UpdateState();
            }
        }

        private void ExecuteChangeUserCalendarCommand()
        {
            int selected = UserCalendarId;

            // The current id is passed by ref and replaced only when the selection succeeds;
            // Update runs in both cases.
            bool ok = Common.Utils.SelectUserCalendar(ref selected);

            if (ok)
            {
                UserCalendarId = selected;
            }

            Update();
        }

        private void ExecuteEditSelectedItemCommand()
        {
            // Single depends on CanExecuteEditSelectedItemCommand allowing exactly one index; the
            // dialog's view model wraps the list item itself.
            ScheduledEventItem data = _selectedIndexes.Select(x => _items[x]).Single();
            ScheduledEventItemViewModel viewModel = new ScheduledEventItemViewModel(data);

            if (DialogUtils.ShowDialogView(new ViewWrapper()
            {
                View = new ScheduledEventItemView() { ViewModel = viewModel },
                ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.OkCancelButtons,
                Caption = Resources.ScheduledEventItemViewModel_Caption,
            }))
            {
                data.UpdateState();
                UpdateState();
            }
        }

        private void ExecuteRemoveSelectedItemsCommand()
        {
            // The items are resolved into a list before any removal, because each Remove shifts
            // later indexes; resolving them inside the loop would pick the wrong items after the
            // first removal.
            IEnumerable<ScheduledEventItem> selected = _selectedIndexes.Select(x => _items[x]).ToList();

            // While the loop runs, the bound list does not raise a change event for each removed
            // item.
            using (_items.SuspendListChangedEvents())
            {
                foreach (ScheduledEventItem item in selected)
                {
                    _items.Remove(item);
                }
            }

            UpdateState();
        }

        #endregion
    }
}
