/*
 * Edits an action that starts a PTZ tour on a target device channel: it decodes the stored tour
 * from the action, fetches the channel's tours from the channel's server, lets the user pick one
 * in a grid dialog, and encodes the pick back into the action on save. Both Load and a change of
 * target start a reload. Each reload takes a new version number, so a reload that ends after a
 * newer request drops its result and starts again. While a reload runs, the busy flag disables
 * both commands. The _select flag makes a reload open the selector once tours arrive, but only
 * after a target change made outside Load.
 */
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using CentralServer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class ActivatePtzTourActionDetailViewModel : ActionDetailViewModel
    {
        public ActivatePtzTourActionDetailViewModel()
            : base(ActionTypes.ActivatePtzTourAction, UseOption.Required)
        {
            Validation = ValidationType.ValidateOnUpdate;

            // The first rule requires a tour to be selected.
            AddValidationRule<ActivatePtzTourActionDetailViewModel, PtzTour>(() => PtzTour, () => this,
                x => x.PtzTour != null, x => string.Format(Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
            // The second rule passes while nothing is selected or no list has been fetched, so a
            // stored tour is not flagged before its channel's tours arrive. Otherwise the selected
            // Id must be in the fetched list.
            AddValidationRule<ActivatePtzTourActionDetailViewModel, PtzTour>(() => PtzTour, () => this,
                x => PtzTour == null || _ptzTours == null || _ptzTours.Count == 0 || _ptzTours.Any(ca => ca.Id == PtzTour.Id), x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat));

            this.SetCommand(x => x.SelectPtzTourCommand, new HardCommand(ExecuteSelectPtzTourCommand, CanExecuteSelectPtzTourCommand));
            this.SetCommand(x => x.ReloadCommand, new HardCommand(ExecuteReloadCommand, CanExecuteReloadCommand));
        }

        private bool _busy;
        /// <summary>
        /// A reload that finishes with a number below this one discards its result.
        /// </summary>
        private int _reloadVersion;
        /// <summary>
        /// While this is set, OnTargetChanged leaves _select false, so a target change raised
        /// inside base.Load does not open the selector.
        /// </summary>
        private bool _isLoading;

        [NotifyPropertyChanged(false)]
        [TrackChanges(typeof(EqualityComparer))]
        public PtzTour PtzTour { get; private set; }

        [NotifyPropertyChanged(false)]
        public ICommand ReloadCommand { get; private set; }
        [NotifyPropertyChanged(false)]
        public ICommand SelectPtzTourCommand { get; private set; }

        private List<PtzTour> _ptzTours;
        private bool _select;

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            // Loading an existing action of another type does nothing. A new resource goes on and
            // gets a null tour at the decode step.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            // The stored target is no choice of the user's: its tours are read without opening
            // the selector.
            _isLoading = true;
            base.Load(resource, response);
            _isLoading = false;
            PtzTour = action.ActionType == MyActionType ? action.DecodeAsPtzTourData() : null;
            // Resetting after the assignment keeps the decoded tour from counting as an unsaved
            // change.
            ResetChanges();
            Update();
            ReloadCommand.Execute(null);
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var action = (CentralServer.Action)resource;
            ParameterHelper.Encode(PtzTour, action);
        }

        protected override string GenerateTitle()
        {
            var targetTitle = GetTarget()?.Title;
            var myTitle = MyActionType.GetDisplayName();
            var ptzTourTitle = PtzTour?.Title;
            return string.Format(Properties.Resources.ChannelActionDetailViewModel_GenerateTitle_Format, targetTitle, myTitle, ptzTourTitle);
        }

        protected override void OnTargetChanged()
        {
            PtzTour = null;
            // Clearing the list makes the second validation rule pass until the new target's tours
            // arrive.
            _ptzTours = null;
            _select = !_isLoading;
            // A reload still running for the previous target sees the new version and reads
            // this target's tours when it ends.
            _reloadVersion++;
            ReloadCommand.Execute(null);
        }

        private bool CanExecuteReloadCommand()
        {
            if (_busy)
            {
                return false;
            }
            // A zero TargetId means no channel is chosen, so there is nothing to reload.
            return TargetId != default(int);
        }

        private bool CanExecuteSelectPtzTourCommand()
        {
            return !_busy;
        }

        private async void ExecuteReloadCommand()
        {
            // Example: Load starts a reload that takes version 1. The user then changes the
            // target, which raises the version to 2. When the first reload ends, 1 differs from 2,
            // so its tours are dropped and the finally block starts a fresh reload as version 3.
            var version = ++_reloadVersion;
            _busy = true;
            Update();

            try
            {
                // Refreshing the channel cache first means the enabled flag and ServerId read
                // below are current.
                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.DeviceChannel });

                var channel = Globals.CurrentSession.DataReader.GetCachedItem<DeviceChannel>(TargetId);
                // A missing, disabled or server-less channel leaves _ptzTours unchanged and opens
                // no selector.
                if (channel != null && channel.IsEnabled && channel.ServerId != default(int))
                {
                    var ptzTours = await GetPtzTours(channel.Id, CancellationToken.None);
                    if (version != _reloadVersion)
                    {
                        return;
                    }
                    // Tours with an empty Id are dropped because selection and validation both
                    // match tours by Id.
                    _ptzTours = ptzTours?.Where(x => !string.IsNullOrEmpty(x.Id)).ToList();

                    if (_select)
                    {
                        try
                        {
                            // Called directly: the command refuses to run while the reload is busy.
                            ExecuteSelectPtzTourCommand();
                        }
                        finally
                        {
                            // The flag is cleared even if the dialog throws, so later reloads do
                            // not reopen the selector.
                            _select = false;
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception e)
            {
                // Other failures are shown to the user. The finally block still clears the busy
                // flag.
                DialogUtils.ShowError(e.Message);
            }
            finally
            {
                _busy = false;
                Update();
                // A request made while this reload ran is served here, so the latest target's
                // tours are always fetched.
                if (version != _reloadVersion)
                {
                    ReloadCommand.Execute(null);
                }
            }
        }

        private void ExecuteSelectPtzTourCommand()
        {
            // The current tour is looked up in the list by Id, so the grid preselects the list's
            // own instance rather than the decoded object.
            var current = !string.IsNullOrEmpty(PtzTour?.Id) ? _ptzTours?.FirstOrDefault(x => x.Id == PtzTour.Id) : null;
            var vm = new SingleItemSelectorViewModel<PtzTour>(() => (_ptzTours ?? Enumerable.Empty<PtzTour>()).Where(x => !string.IsNullOrEmpty(x.Id))) { Current = current };

            var view = new ViewWrapper
            {
                View = new PtzTourGridSelectorView { ViewModel = vm, TableCaption = Properties.Resources.ActivatePtzTourActionDetailViewModel_ExecuteSelectPtzTour_TableCation },
                ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.WithoutAdditionalElements,
            };

            // Cancelling, or confirming with no row chosen, leaves PtzTour unchanged.
            if (DialogUtils.ShowDialogView(view, null) && vm.Current != null)
            {
                PtzTour = vm.Current;
                Update();
            }
        }

        /// <summary>
        /// Reads the channel from the cache again and returns null when it is missing or has no
        /// server. Otherwise it asks that server for the channel's tours.
        /// </summary>
        private async Task<IList<PtzTour>> GetPtzTours(int channelId, CancellationToken token)
        {
            var channel = Globals.CurrentSession.DataReader.GetCachedItem<DeviceChannel>(channelId);
            if (channel == null)
            {
                return null;
            }
            if (channel.ServerId == default(int))
            {
                return null;
            }
            var server = new CentralServer.Server { Id = channel.ServerId };

            var ptzTours = await server.ExecuteAsync(x => x.GetPTZTours(new DeviceChannel { Id = channelId }), token);

            return ptzTours;
        }

        #region Ptz Tour Grid Selector
        /// <summary>
        /// A single-select grid that shows one Title column.
        /// </summary>
        private class PtzTourGridSelectorView : GridSelectorViewBase
        {
            public PtzTourGridSelectorView()
            {
                GridViewBinder.AddColumn(c => c.NewColumn<PtzTour, string>(GridColumnType.Text, Properties.Resources.TitleColumn_Caption, 200, x => x.Title, null));
                _gridView.SingleSelect();
            }
        }
        #endregion
    }
}
