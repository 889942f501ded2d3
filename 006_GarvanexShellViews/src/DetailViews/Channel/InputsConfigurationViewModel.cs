/*
 * Holds a channel's digital inputs for the inputs page. Load takes the list stored on the
 * DeviceChannel, Save writes the working list back, and ReadConfiguration replaces the working
 * list with definitions read from the device whenever the parent ChannelViewModel starts a read.
 * _items is the working list and _originalItems the loaded one, and the is-changed delegate
 * reports a change whenever the comparer finds them unequal. The grid rows are rebuilt from
 * _items. The editor always points at the grid's current row and is re-targeted on selection
 * changes, list changes and cancel.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using static Garvanex.Infrastructure.Bindings.Helpers;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Views.Grids;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class InputsConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private readonly InputsGridViewModel _gridViewModel;
        private List<ChannelDigitalInput> _items;
        private List<ChannelDigitalInput> _originalItems;
        private DeviceChannel _resource;

        [TrackChanges]
        private string _title;

        public InputsConfigurationViewModel()
        {
            _gridViewModel = new InputsGridViewModel();
            EditorViewModel = new InputEditorViewModel(this);

            // Change tracking for the list is decided by CompareItems rather than per field.
            RegisterGetIsChangedDelegate(() => !CompareItems());

            _gridViewModel.CurrentChanged += _gridViewModel_CurrentChanged;
            _gridViewModel.Items.ListChanged += Items_ListChanged;
            EditorViewModel.Saved += EditorViewModel_Saved;
            EditorViewModel.Cancelled += EditorViewModel_Cancelled;

            AddValidationRule(() => this, x => x.IsDataReceived, x => "", ValidationSeverity.Information);
        }

        public InputEditorViewModel EditorViewModel { get; private set; }
        public IBaseGridViewModel GridViewModel { get { return _gridViewModel; } }

        [NotifyPropertyChanged(false)]
        public bool IsDataReceived { get; private set; }
        public string Title { get { return _title; } set { SetProperty2(ref _title, value, nameof(Title)); } }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (DeviceChannel)resource;
            _originalItems = _resource.GetDigitalInputs();
            // Both fields refer to the same list after loading; only ReadConfiguration gives
            // _items a new list.
            _items = _originalItems;

            ResetChanges();
            UpdateState();
        }
        public void Save(ICSObject resource, UpdateRequest request)
        {
            ((DeviceChannel)resource).SetDigitalInputs(_items);
        }
        protected override void OnParent(IGarvanexObjectViewModel viewModel)
        {
            base.OnParent(viewModel);

            ChannelViewModel channelViewModel = viewModel as ChannelViewModel;
            if (channelViewModel == null)
                return;

            // Every configuration read the parent starts is forwarded with its task and
            // cancellation token; when the parent is not a ChannelViewModel, ReadConfiguration is
            // never called.
            channelViewModel.ConfigurationReadTaskStarted += (o, e) => ReadConfiguration(e.Task, e.CancellationToken);
        }
        private async void ReadConfiguration(Task<ChannelConfigurationDefinitions> task, CancellationToken cancellationToken)
        {
            // IsDataReceived stays false for the whole read, and the view binds the editor's
            // Enabled and the warning to it.
            IsDataReceived = false;
            Update();
            try
            {
                ChannelConfigurationDefinitions configurationDefinitions = await task;
                // A cancelled task makes the await throw TaskCanceledException, an
                // OperationCanceledException, and this check covers a token cancelled after the
                // task finished; both are caught below and leave _items, the grid and
                // IsDataReceived as they were.
                cancellationToken.ThrowIfCancellationRequested();

                // A null result, a null input list or an empty one ends the read here:
                // IsDataReceived stays false, _items and the grid keep their previous contents,
                // and finally still calls Update.
                if (configurationDefinitions == null)
                {
                    return;
                }
                if (configurationDefinitions.DigitalInputs == null)
                {
                    return;
                }
                if (configurationDefinitions.DigitalInputs.Count == 0)
                {
                    return;
                }

                List<ChannelDigitalInput> items = new List<ChannelDigitalInput>();

                // Each device definition is copied and, if the current list holds an item with the
                // same Id, merged with it. For example, device Ids 1 and 2 against current Ids 2
                // and 3 give a copy of 1 and a merged copy of 2, and drop 3. The order follows the
                // device list.
                foreach (ChannelDigitalInput input in configurationDefinitions.DigitalInputs)
                {
                    ChannelDigitalInput copy = input.Copy();
                    ChannelDigitalInput old = _items?.FirstOrDefault(x => x.Id == input.Id);
                    if (old != null)
                    {
                        copy.Merge(old);
                    }
                    items.Add(copy);
                }

                _items = items;

                // The grid is rebuilt only after _items is replaced, because UpdateList reads
                // _items.
                UpdateList(configurationDefinitions);

                // Set last, so it becomes true only after both the list and the grid were updated.
                IsDataReceived = true;
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                Update();
            }
        }
        private void _gridViewModel_CurrentChanged(object sender, EventArgs e)
        {
            EditorViewModel.TableItem = _gridViewModel.Current;
        }
        private bool CompareItems()
        {
            // The constructor's delegate negates this, so equal lists mean unchanged.
            return ServerModelHelpers.Comparer.Equals(_items, _originalItems);
        }
        private void EditorViewModel_Cancelled(object sender, InputEditorViewModel.EditItemEventArgs e)
        {
            // On cancel the editor is re-pointed at the grid's current row.
            EditorViewModel.TableItem = _gridViewModel.Current;
        }
        private void EditorViewModel_Saved(object sender, InputEditorViewModel.EditItemEventArgs e)
        {
            _gridViewModel.Items.ResetBindings();
        }
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            Update();
            // A list change can move the current row, so the editor is re-pointed after Update.
            EditorViewModel.TableItem = _gridViewModel.Current;
        }
        private void UpdateList(ChannelConfigurationDefinitions config)
        {
            // Maps each Id to its reported state, and ToDictionary needs unique Ids. With no state
            // list the lookup is null and every row gets Released; an Id absent from the map gets
            // the state type's default value.
            var localState = config?.DigitalInputStates?.ToDictionary(x => x.Id, x => x.State);
            using (_gridViewModel.Items.SuspendListChangedEvents(true))
            {

                // Rows are rebuilt from scratch in _items order, inside the scope returned by
                // SuspendListChangedEvents, which ends when the loop finishes.
                _gridViewModel.Items.Clear();
                foreach (ChannelDigitalInput input in _items)
                {
                    InputsTableItem tableItem = new InputsTableItem(input)
                    {
                        State = localState?.GetValueOrDefault(input.Id) ?? DeviceDigitalState.States.Released
                    };

                    _gridViewModel.Items.Add(tableItem);
                }
            }
        }

        /// <summary>
        /// Concrete grid model over InputsTableItem rows; the view model subscribes to its
        /// CurrentChanged and its Items' ListChanged.
        /// </summary>
        private class InputsGridViewModel : BaseGridViewModel<InputsTableItem>
        {
            public InputsGridViewModel() : base(null)
            {
            }
        }
    }
}
