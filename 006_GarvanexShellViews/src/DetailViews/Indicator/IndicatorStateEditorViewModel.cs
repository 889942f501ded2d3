/*
 * Holds an editable copy of one IndicatorStatesTableItem's title and color. Assigning TableItem
 * calls Read, which copies the item's values into the two tracked properties and makes them the
 * unchanged baseline. Apply validates, writes the values back to the item, raises Saved and then
 * reads the item again. Cancel only raises Cancelled. The view reads IsNew, HasItem and the
 * per-property IsChanged flags from this model.
 */
using System;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    public class IndicatorStateEditorViewModel : ChangeableViewModel
    {        
        public IndicatorStateEditorViewModel(IndicatorStatesPageViewModel parent)
        {
            Validation = Validation =
                ValidationType.ValidateOnUpdate | ValidationType.ValidateOnStateChanged | ValidationType.ValidateOnStateChanged;
            // Both properties start as null and are validated whenever they are updated or their
            // state changes.
            Title = new BaseProperty<string>(null) { Validation = ValidationType.ValidateOnUpdate | ValidationType.ValidateOnStateChanged};
            Color = new BaseProperty(null) { Validation = ValidationType.ValidateOnUpdate | ValidationType.ValidateOnStateChanged};
            RegisterSubModel(()=> Title);
            RegisterSubModel(()=>Color);

            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommmand);
            Parent = parent;            
            // The title must not be null, empty or whitespace. For example, "  " fails, and Apply
            // then writes nothing.
            Title.AddValidationRule(() => Title.Value, () => this, x => !string.IsNullOrWhiteSpace(Title.ValueT), x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));
            // This goes through the setter, so Read runs and construction ends with null values,
            // no pending changes and HasItem false.
            TableItem = null;
        }        

        private IndicatorStatesTableItem _tableItem;
        /// <summary>
        /// When the item is null, both values are cleared and IsNew keeps its previous value.
        /// </summary>
        private void Read()
        {
            if (_tableItem != null)
            {
                IsNew = _tableItem.IsNew;
                Title.Reset(_tableItem.Title);
                Color.Reset(_tableItem.Color);
            }
            else
            {
                Title.Reset(null);
                Color.Reset(null);
            }

            // Resetting after loading makes the loaded values the baseline, so IsChanged stays
            // false until the user edits.
            ResetChanges();
            UpdateState();
        }
        
        /// <summary>
        ///     Row item this model is bound to
        /// </summary>
        [UsedImplicitly]
        public IndicatorStatesTableItem TableItem
        {
            get { return _tableItem; }
            // Every assignment re-reads, even the same item, so any unsaved edits in the editors
            // are discarded.
            set
            {
                _tableItem = value;
                Read();
            }
        }
        
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool HasItem => _tableItem != null;        
      
        [TrackChanges(TrackChangesDetectionOptions.OnlyPrimitives)]
        public BaseProperty<string> Title{ get; private set; }

        [TrackChanges(TrackChangesDetectionOptions.OnlyPrimitives)]
        public BaseProperty Color { get; private set; }

        /// <summary>
        ///     Button ApplyCommand command
        /// </summary>
        [Command(true)]
        public ICommand ApplyCommand{ get; private set; }

        /// <summary>
        ///     Button CancelCommand command
        /// </summary>
        [Command(true)]
        public ICommand CancelCommand{ get; private set; }

        public IndicatorStatesPageViewModel Parent { get; private set; }

        private bool CanExecuteApplyCommand()
        {
            // Apply is enabled only while a row item is loaded.
            return HasItem;
        }

        private void ExecuteApplyCommand()
        {
            if (!HasItem)
            {
                return;
            }

            // If validation fails, the item is left untouched and the errors are raised for the UI
            // to show.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            _tableItem.Title = Title.ValueT;
            // Color is an untyped BaseProperty, so its value is cast to System.Drawing.Color
            // before it is stored.
            _tableItem.Color = (System.Drawing.Color) Color.Value;
            // Saved is raised after the item has been updated, so handlers see the new values.
            // Read then rebases change tracking on them.
            OnSaved(new EditItemEventArgs(_tableItem));
            Read();
        }

        private void ExecuteCancelCommmand()
        {
            // The current item is passed on as it is and may be null.
            OnCancelled(new EditItemEventArgs(_tableItem));
        }

        public event EventHandler<EditItemEventArgs> Saved;
        public event EventHandler<EditItemEventArgs> Cancelled;

        protected virtual void OnCancelled(EditItemEventArgs e)
        {
            // Copying the delegate to a local first keeps the null check and the invoke on the
            // same handler list.
            var eh = Cancelled;
            eh?.Invoke(this, e);
        }

        protected virtual void OnSaved(EditItemEventArgs e)
        {
            var eh = Saved;
            eh?.Invoke(this, e);
        }

        /// <summary>
        /// Carries the row item that was saved or cancelled to Saved and Cancelled handlers.
        /// </summary>
        public class EditItemEventArgs : EventArgs
        {
            public EditItemEventArgs(IndicatorStatesTableItem item)
            {
                Item = item;
            }

            public IndicatorStatesTableItem Item { get; private set; }
        }
    }
}
