using System;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The editor beside the table of a channel's digital inputs: it edits the name and use of
    /// the focused row, and Apply writes them into the row (Saved) while Cancel reverts them
    /// (Cancelled). The outputs' editor is the same (<see cref="OutputEditorViewModel"/>).
    /// </summary>
    public class InputEditorViewModel : ChangeableViewModel
    {
        private ChannelIoTableItem _tableItem;
        private string _title;
        private bool _isEnabled;

        public InputEditorViewModel(GarvanexPageViewModel page)
        {
            Page = page;
            ApplyCommand = new HardCommand(ExecuteApplyCommand, () => HasItem && IsChanged);
            CanceCommand = new HardCommand(ExecuteCancelCommand, () => HasItem && IsChanged);
            RegisterCommand(ApplyCommand);
            RegisterCommand(CanceCommand);
        }

        public event EventHandler<EditItemEventArgs> Saved;

        public event EventHandler<EditItemEventArgs> Cancelled;

        /// <summary>
        /// The page whose table the editor edits.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public GarvanexPageViewModel Page { get; }

        public ICommand ApplyCommand { get; }

        public ICommand CanceCommand { get; }

        /// <summary>
        /// The row being edited; setting it loads the row's values and drops unapplied edits.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ChannelIoTableItem TableItem
        {
            get { return _tableItem; }
            set
            {
                _tableItem = value;
                LoadItem();
            }
        }

        [NotifyPropertyChanged(false)]
        public bool HasItem => _tableItem != null;

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetProperty2(ref _title, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty2(ref _isEnabled, value); }
        }

        private void LoadItem()
        {
            _title = _tableItem?.Title;
            _isEnabled = _tableItem?.IsEnabled ?? false;
            ResetChanges();
            UpdateState();
            OnPropertyChanged(nameof(Title));
            OnPropertyChanged(nameof(IsEnabled));
            OnPropertyChanged(nameof(HasItem));
        }

        private void ExecuteApplyCommand()
        {
            var item = _tableItem;
            item.Title = Title;
            item.IsEnabled = IsEnabled;
            ResetChanges();
            UpdateState();
            Saved?.Invoke(this, new EditItemEventArgs(item));
        }

        private void ExecuteCancelCommand()
        {
            var item = _tableItem;
            LoadItem();
            Cancelled?.Invoke(this, new EditItemEventArgs(item));
        }

        /// <summary>
        /// The row whose edit was applied or cancelled.
        /// </summary>
        public class EditItemEventArgs : EventArgs
        {
            public EditItemEventArgs(ChannelIoTableItem item)
            {
                Item = item;
            }

            public ChannelIoTableItem Item { get; }
        }
    }

    /// <summary>
    /// The editor beside the table of a channel's digital outputs.
    /// </summary>
    public class OutputEditorViewModel : InputEditorViewModel
    {
        public OutputEditorViewModel(GarvanexPageViewModel page) : base(page)
        {
        }
    }
}
