/*
 * Edits the token of one access-control action for a chosen target. Load decodes the stored token
 * and starts a reload, which refreshes the AccessControlConfig cache and keeps only the decoded
 * actions of this class's resource type; Save encodes the token back. A _busy flag disables both
 * commands while a reload runs. Changing the target clears the token and the list, then reloads.
 * The selector dialog and the generated title both read the loaded list.
 */
using System;
using System.Linq;
using CentralServer;
using CentralServer.Data;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Views.Common;
using Garvanex.Data;
using Garvanex.Data.Localization;

using Garvanex.Controls.UserControls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Helpers;
using Garvanex.Views;
using System.Collections.Generic;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Base class for managing an element in an access-control system's action list.
    /// </summary>
    public abstract class ManageAccessControlSecurityItemActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// Each nested class only pairs one ActionTypes value with the ResourceType used to filter
        /// the list; for example, the door variant lists only actions whose Type is
        /// AccessControlDoor.
        /// </summary>
        public class AccessControlActionDetailViewModel : ManageAccessControlSecurityItemActionDetailViewModel
        {
            public AccessControlActionDetailViewModel() : base(ActionTypes.AccessControlAction, ResourceType.AccessControlSystem) { }
        }

        public class ManageAccessControlOutputActionDetailViewModel : ManageAccessControlSecurityItemActionDetailViewModel
        {
            public ManageAccessControlOutputActionDetailViewModel() : base(ActionTypes.ManageAccessControlOutputAction, ResourceType.AccessControlOutput) { }
        }

        public class ManageAccessControlDoorActionDetailViewModel : ManageAccessControlSecurityItemActionDetailViewModel
        {
            public ManageAccessControlDoorActionDetailViewModel() : base(ActionTypes.ManageAccessControlDoorAction, ResourceType.AccessControlDoor) { }
        }

        public class ManageAccessControlPartitionActionDetailViewModel : ManageAccessControlSecurityItemActionDetailViewModel
        {
            public ManageAccessControlPartitionActionDetailViewModel() : base(ActionTypes.ManageAccessControlPartitionAction, ResourceType.AccessControlPartition) { }
        }

        public class ManageAccessControlZoneActionDetailViewModel : ManageAccessControlSecurityItemActionDetailViewModel
        {
            public ManageAccessControlZoneActionDetailViewModel() : base(ActionTypes.ManageAccessControlZoneAction, ResourceType.AccessControlZone) { }
        }

        private readonly ResourceType _resourceType;
        /// <summary>
        /// Null until a reload finds definitions for the target; ActionDictionary is the same list
        /// keyed by Token.
        /// </summary>
        private List<SecurityAction> _actions;
        /// <summary>
        /// True while ExecuteReloadCommand runs, which makes both CanExecute checks return false.
        /// </summary>
        private bool _busy;

        public ManageAccessControlSecurityItemActionDetailViewModel(ActionTypes actionType, ResourceType resourceType) : base(actionType, UseOption.Optional)
        {
            Validation = ValidationType.ValidateOnUpdate;
            _resourceType = resourceType;

            AddValidationRule(
                () => ActionId,
                () => this,
                x => x.ActionId != null,
                x => string.Format(Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat),
                ValidationSeverity.Error);

            // Passes while ActionDictionary is null, so a token is judged only against a loaded
            // list. During a reload the dictionary is empty, so any token fails until the list
            // arrives.
            AddValidationRule(
                () => ActionId,
                () => this,
                x => x.ActionId == null || ActionDictionary == null || ActionDictionary.ContainsKey(ActionId),
                x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat),
                ValidationSeverity.Error);

            SelectActionCommand = new HardCommand(ExecuteSelectActionCommand, CanExecuteSelectActionCommand);
            ReloadCommand = new HardCommand(ExecuteReloadCommand, CanExecuteReloadCommand);
        }

        /// <summary>
        /// Only Load, OnTargetChanged and a confirmed selection set this.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string ActionId { get; private set; }

        [Command(true)]
        [NotifyPropertyChanged(false)]
        public ICommand ReloadCommand { get; }

        [Command(true)]
        [NotifyPropertyChanged(false)]
        public ICommand SelectActionCommand { get; }

        public Dictionary<string, SecurityAction> ActionDictionary { get; private set; }

        /// <summary>
        /// An existing action of another type is left untouched. A new one goes through, but its
        /// token is decoded only when its type already matches.
        /// </summary>
        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            if (!resource.IsNew() && action.ActionType != MyActionType)
                return;

            base.Load(resource, response);

            var data = action.ActionType == MyActionType ? ParameterHelper.DecodeAsAccessControlSystemActionData(action) : null;
            ActionId = data?.ActionToken;

            // Update and reload
            ResetChanges();
            // ResetChanges runs first so the loaded token does not count as an edit.
            Update();

            // Reload available actions
            ReloadCommand.Execute(null);
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // A null ActionId is encoded as a null token.
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;
            ParameterHelper.Encode(new AccessControlSystemActionData { ActionToken = ActionId }, action);
        }

        protected override string GenerateTitle()
        {
            var target = GetTarget()?.Title;
            var actionType = Garvanex.Data.Localization.Utils.GetDisplayName(MyActionType);
            // Null when no action is chosen, the list is not loaded, or the token is missing from
            // it.
            var action = ActionId != null ? ActionDictionary?.GetValueOrDefault(ActionId)?.Title : null;

            return string.Format(Properties.Resources.ChannelActionDetailViewModel_GenerateTitle_Format,
                target, actionType,
                action);
        }

        protected override void OnTargetChanged()
        {
            // The old token belonged to the previous target, so it is cleared before the list.
            ActionId = null;
            Update();

            _actions = null;
            // Null here makes the second validation rule pass until the new list arrives.
            ActionDictionary = null;
            ReloadCommand.Execute(null);
        }

        #region Commands

        /// <summary>
        /// A reload needs a target, since TargetId is the cache key for AccessControlConfig.
        /// </summary>
        private bool CanExecuteReloadCommand()
        {
            if (_busy)
                return false;
            return TargetId != 0;
        }

        private bool CanExecuteSelectActionCommand()
        {
            return !_busy;
        }

        /// <summary>
        /// _busy is set and Update is called before the first await, so both commands are disabled
        /// while the request runs.
        /// </summary>
        private async void ExecuteReloadCommand()
        {
            _busy = true;
            Update();

            try
            {
                _actions = null;
                // Empty rather than null, so lookups during the reload find nothing.
                ActionDictionary = new Dictionary<string, SecurityAction>();
               
                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.AccessControlConfig });
                // The refresh must finish first so the cache holds the current definitions for
                // this target.
                var accessControl = Globals.CurrentSession.DataReader.Cache.GetItemOrDefault<CentralServer.AccessControlConfig>(TargetId);
                if (accessControl?.Definitions != null)
                {
                    var definitions = ParameterHelper.DecodeAsSecurityDefinitions(accessControl.Definitions);
                    
                    _actions = definitions.Actions.Where(x => x.Type == _resourceType).ToList(); // only actions for the managed item type
                    // A duplicate Token makes ToDictionary throw; the general catch then shows the
                    // message, and the dictionary stays empty.
                    ActionDictionary = _actions?.ToDictionary(x => x.Token);
                }
            }
            catch (OperationCanceledException) { }
            catch (Exception e)
            {
                // Cancellation is ignored silently; any other failure is shown to the user.
                DialogUtils.ShowError(e.Message);
            }
            finally
            {
                // Runs on every path, so the commands are enabled again even after an error.
                _busy = false;
                Update();
            }
        }

        private void ExecuteSelectActionCommand()
        {
            // Preselects the current token's entry when the list holds it.
            var action = string.IsNullOrEmpty(ActionId) ? null : _actions?.FirstOrDefault(x => x.Token == ActionId);
            // With no list loaded, the dialog shows an empty list.
            var selector = new SingleItemSelectorViewModel<SecurityAction>(() => _actions ?? new List<SecurityAction>());
            selector.Current = action;

            // The token changes only when the dialog returns true and an item is selected.
            if (((bool)DialogUtils.ShowDialogView(new ViewWrapper { View = new AccessControlActionGridSelectorView { ViewModel = selector, TableCaption = Properties.Resources.ActionEditorViewModel_Available_actions }, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Ok })) &&
                selector.Current != null)
            {
                ActionId = selector.Current?.Token;
                Update();
            }
        }

        #endregion

        #region Bindings

        /// <summary>
        /// Grid with a single 200-wide Title column, limited to single selection.
        /// </summary>
        private class AccessControlActionGridSelectorView : GridSelectorViewBase
        {
            public AccessControlActionGridSelectorView()
            {
                GridViewBinder.AddColumn(c => c.NewColumn<SecurityAction, string>(GridColumnType.DisplayValue, Properties.Resources.TitleColumn_Caption,
                    width: 200,
                    expression: x => x.Title));
                _gridView.SingleSelect();
            }
        }

        #endregion
    }
}
