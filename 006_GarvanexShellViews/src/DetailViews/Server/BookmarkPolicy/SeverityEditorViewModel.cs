/*
 * Holds the editable color of one severity table item and writes it back when the user applies.
 * Setting TableItem copies the item's IsNew, Severity and Color through Read and resets change
 * tracking. ApplyCommand validates, writes Color into the item, raises Saved and reads the item
 * again. CancelCommand only raises Cancelled and leaves both the item and the edited color
 * untouched, so listeners to the two events decide what follows.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

using CentralServer;
namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy
{
    public class SeverityEditorViewModel : ChangeableViewModel // View model with changes detection
    {
        #region Private fields

        private SeverityTableItem _tableItem;
        private System.Drawing.Color? _color;

        #endregion

        #region Constructors

        public SeverityEditorViewModel(SeverityPageViewModel parent)
        {
            Validation = ValidationType.ValidateOnUpdate;

            // Apply can run only while an item is loaded; Cancel has no guard and raises Cancelled
            // even when the item is null.
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);

            Parent = parent;
            // Assigning null runs Read, so a fresh view model starts with no severity, a
            // transparent color and no pending changes.
            TableItem = null;
        }

        #endregion

        #region Public events

        public event EventHandler<EditItemEventArgs> Cancelled;
        public event EventHandler<EditItemEventArgs> Saved;

        #endregion

        #region Public properties

        [Command]
        public ICommand ApplyCommand { get; }

        [Command]
        public ICommand CancelCommand { get; }

        /// <summary>
        /// TrackChanges puts Color under change detection; it is the only property in this class
        /// with that attribute.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public System.Drawing.Color? Color
        {
            get => _color;
            set => SetField2(ref _color, value);
        }

        [NotifyPropertyChanged(false)]
        public bool HasItem => _tableItem != null;

        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        public SeverityPageViewModel Parent { get; private set; }

        [UsedImplicitly]
        public SeverityTableItem TableItem
        {
            get => _tableItem;
            set
            {
                // There is no equality check: assigning the same item again still rereads it and
                // discards any edited color.
                _tableItem = value;
                Read();
            }
        }

        public Severity? Severity { get; private set; }

        #endregion

        #region Protected methods

        protected virtual void OnCancelled(EditItemEventArgs e)
        {
            Cancelled?.Invoke(this, e);
        }

        protected virtual void OnSaved(EditItemEventArgs e)
        {
            Saved?.Invoke(this, e);
        }

        #endregion

        #region Private methods

        private bool CanExecuteApplyCommand()
        {
            return HasItem;
        }

        private void ExecuteApplyCommand()
        {
            if (!HasItem)
            {
                return;
            }

            // When validation fails, the item is left unchanged and Saved is not raised.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            _tableItem.Color = Color.Value;

            OnSaved(new EditItemEventArgs(_tableItem));
            // Reading after Saved takes whatever the Saved handlers left in the item as the new
            // baseline and clears the changed state.
            Read();
        }

        private void ExecuteCancelCommand()
        {
            OnCancelled(new EditItemEventArgs(_tableItem));
        }

        private void Read()
        {
            if (_tableItem != null)
            {
                IsNew = _tableItem.IsNew;
                Severity = _tableItem.Severity;
                Color = _tableItem.Color;
            }
            else
            {
                Severity = null;
                // Without an item the editor shows Transparent rather than null, and IsNew keeps
                // its previous value.
                Color = System.Drawing.Color.Transparent;
            }

            // ResetChanges comes after the fields are set so that the values just read become the
            // baseline later edits are compared with.
            ResetChanges();
            this.NotifyProperties(true);
            UpdateState();
        }

        #endregion

        public class EditItemEventArgs : EventArgs
        {
            #region Constructors

            public EditItemEventArgs(SeverityTableItem item)
            {
                Item = item;
            }

            #endregion

            #region Public properties

            public SeverityTableItem Item { get; private set; }

            #endregion
        }
    }
}
