using System;
using System.Collections.Generic;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using global::ActiveGuard.Serialization;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard
{
    /// <summary>
    /// Edits one alarm rule of an ActiveGuard service: its name, alarm type and watchlists. The
    /// editor shows only while it has a rule (<see cref="HasItem"/>).
    /// </summary>
    public class ActiveGuardEventsEditorViewModel : ChangeableViewModel
    {
        private string _name;
        private AlarmType? _alarmType;
        private Watchlist[] _watchlists;

        public ActiveGuardEventsEditorViewModel()
        {
            Validation = ValidationType.ValidateOnStateChanged | ValidationType.ValidateOnUpdate;
            AlarmTypes = (AlarmType[])Enum.GetValues(typeof(AlarmType));

            ApplyCommand = new HardCommand(ExecuteApplyCommand, () => HasItem);
            CancelCommand = new HardCommand(ExecuteCancelCommand, () => HasItem);
            EditWatchlistCommand = new HardCommand(() => { }, () => false);

            TrackChanges(() => Name);
            TrackChanges(() => AlarmType);
            TrackChanges(() => Watchlists);
        }

        [NotifyPropertyChanged(false)]
        public string Name
        {
            get { return _name; }
            set { SetField2(ref _name, value); }
        }

        [NotifyPropertyChanged(false)]
        public AlarmType? AlarmType
        {
            get { return _alarmType; }
            set { SetField2(ref _alarmType, value); }
        }

        [NotifyPropertyChanged(false)]
        public Watchlist[] Watchlists
        {
            get { return _watchlists; }
            set { SetField2(ref _watchlists, value); }
        }

        /// <summary>
        /// The alarm types a rule may raise.
        /// </summary>
        public IEnumerable<AlarmType> AlarmTypes { get; }

        /// <summary>
        /// The service's watchlists; null while the server has sent none, which hides the row.
        /// </summary>
        public Watchlist[] AvailableWatchlists { get; private set; }

        /// <summary>
        /// Whether a rule is being edited.
        /// </summary>
        public bool HasItem { get; private set; }

        /// <summary>
        /// Whether the rule being edited is a new one.
        /// </summary>
        public bool IsNew { get; private set; }

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>
        /// Picks the rule's watchlists among <see cref="AvailableWatchlists"/>; none are offered here.
        /// </summary>
        public ICommand EditWatchlistCommand { get; }

        private void ExecuteApplyCommand()
        {
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            // The applied values become the ones the rule is compared with.
            ResetChanges();
            Update();
        }

        private void ExecuteCancelCommand()
        {
            ResetChanges();
            Update();
        }
    }
}
