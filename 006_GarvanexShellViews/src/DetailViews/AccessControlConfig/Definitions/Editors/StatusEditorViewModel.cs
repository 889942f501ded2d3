/*
 * Edits one status item through three fields: title, monitor visibility and severity. Assigning
 * Item copies those values from the item's status into backing fields, resets change tracking and
 * notifies the bindings. Apply validates, writes the monitor flag and the severity back onto the
 * same status object, raises Saved and then reads everything again. Changing Severity or
 * IsVisibleInMonitor runs ApplyCommand at once, while a title change waits for an explicit apply.
 */
using System;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using CentralServer;
using CentralServer.Serialization;
using Quanelin.DomainResources.AccessControls.Localization;
using Item = Quanelin.DomainResources.AccessControls.Item;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors
{
    [View(typeof (StatusEditorView), Cache = true)]
    public class StatusEditorViewModel : ChangeableViewModel, IItemEditorViewModel
    {
        private string _displayName;
        private bool _isVisibleInMonitor;
        private Item.StatusItem _item;
        private Severity _severity;

        /// <summary>
        /// Validation runs on update. Apply is only allowed while tracked values are changed, and
        /// Cancel is always allowed.
        /// </summary>
        public StatusEditorViewModel(DefinitionsPageViewModel parent)
        {
            Parent      = parent;
            Validation  = ValidationType.ValidateOnUpdate;

            ICommand command = ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            RegisterCommand(command);

            command= CancelCommand = new HardCommand(ExecuteCancelCommand);
            RegisterCommand(command);
        }

        [NotifyPropertyChanged(false)]
        public ResourceType ResourceType
        {
            // Reads through _item, so Item must be assigned before this is accessed or bound.
            get { return _item.Status.Type; }
        }

        public DefinitionsPageViewModel Parent { get; }

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsNew { get; }

        [NotifyPropertyChanged(false), TrackChanges]
        public Severity Severity
        {
            get
            {
                return _severity;
            }
            set
            {
                // Runs only when SetField2 reports a change, so picking a severity validates and
                // saves without pressing Apply.
                if (SetField2(ref _severity, value))
                    ApplyCommand.Execute(null);
            }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public string DisplayName
        {
            get { return _displayName; }
            set { SetField2(ref _displayName, value); }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public bool IsVisibleInMonitor
        {
            get { return _isVisibleInMonitor; }
            set
            {
                if (SetField2(ref _isVisibleInMonitor, value))
                    ApplyCommand.Execute(null);
            }
        }

        [UsedImplicitly]
        public Item Item
        {
            get { return _item; }
            set
            {
                // A null value throws InvalidOperationException, and an Item that is not a
                // StatusItem fails the cast; in both cases _item keeps its previous value.
                _item = (Item.StatusItem)(value ?? throw new InvalidOperationException());
                Read();
            }
        }

        public event EventHandler Cancelled;

        public event EventHandler Saved;

        protected virtual void OnCancelled()
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnSaved()
        {
            Saved?.Invoke(this, EventArgs.Empty);
        }

        private bool CanExecuteApplyCommand() => IsChanged;

        private void ExecuteApplyCommand()
        {
            // A failed validation leaves the status object untouched and reports the error instead
            // of saving.
            if (Validate())
                Save();
            else
                RaiseValidationError();
        }

        private void ExecuteCancelCommand()
        {
            OnCancelled();
        }

        private void Read()
        {
            // Writes the backing fields directly rather than through the setters, so loading never
            // triggers the automatic apply.
            var item = _item;

            _displayName = AccessControlsLocalization.GetStatusTitle(item.Status.Token, item.Status.Title);
            _isVisibleInMonitor = item.Status.Flags.HasFlag(SecurityStatusFlags.IsVisibleInMonitorally);
            _severity = item.Status.Severity;
            // Makes the loaded values the baseline, so IsChanged is false and Apply stays disabled
            // until the next edit.
            ResetChanges();

            UpdateState();
            this.NotifyProperties(true);
        }

        private void Save()
        {
            var item = _item;
            // SetFlag sets or clears the monitor flag according to IsVisibleInMonitor, leaving the
            // other flag bits as they are.
            item.Status.Flags = item.Status.Flags.SetFlag(SecurityStatusFlags.IsVisibleInMonitorally, IsVisibleInMonitor);
            item.Status.Severity = Severity;

            OnSaved();
            // Re-reading after Saved refreshes the fields from the status object and clears the
            // changed state.
            Read();
        }
    }
}
