/*
 * Edits an event action resource and shows the detail page that matches its action type. The
 * constructor maps action types to page types, registers visibility delegates so that only the
 * current type's page is visible, enabled and loadable, and builds the sorted list of types
 * offered for new actions from the enabled features. Setting ActionType carries the target
 * resource over to the newly chosen page, reloads the pages and moves the active page along with
 * it. LoadContext, OnLoaded and the type-selection dialog all change the type through that setter,
 * and the dialog opens when the view is shown.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class ActionViewModel : ResourceViewModel<global::CentralServer.Action>
    {
        private ActionTypes _actionType;
        /// <summary>
        /// Target resource that survives type changes, so a newly chosen page can be preset with
        /// it.
        /// </summary>
        private IResource _target;

        public ActionViewModel()
        {
            // Types not listed here fall back to the DefaultAction page through GetPageViewType;
            // every listed type has its own page value.
            _knownPages = new Dictionary<ActionTypes, PageViewType>
            {
                { ActionTypes.UnknownAction, PageViewType.UnknownAction },
                { ActionTypes.WriteToApplicationLogAction, PageViewType.WriteToApplicationLogAction },
                { ActionTypes.WriteToAuditLogAction, PageViewType.WriteToAuditLogAction },
                { ActionTypes.ActivateRecordingProfileAction, PageViewType.ActivateRecordingProfileAction },
                { ActionTypes.ActivateSubstreamRecordingProfileAction, PageViewType.ActivateSubstreamRecordingProfileAction },
                { ActionTypes.SendMailAction, PageViewType.SendMailAction },
                { ActionTypes.SendMailAndSnapshotAction, PageViewType.SendMailAndSnapshotAction },
                { ActionTypes.SendSmsAction, PageViewType.SendSmsAction },
                { ActionTypes.RunProgramAction, PageViewType.RunProgramAction },
                { ActionTypes.ActivatePtzPresetAction, PageViewType.ActivatePtzPresetAction },
                { ActionTypes.ActivatePtzTourAction, PageViewType.ActivatePtzTourAction },
                { ActionTypes.ControlDigitalOutputAction, PageViewType.ControlDigitalOutputAction },
                { ActionTypes.PopupObjectAction, PageViewType.PopupObjectAction },
                { ActionTypes.HighlightOnMapAction, PageViewType.HighlightOnMapAction },
                { ActionTypes.SendHttpRequestAction, PageViewType.SendHttpRequestAction },
                { ActionTypes.SnmpTrapAction, PageViewType.SnmpTrapAction },
                { ActionTypes.CreateBookmarkAction, PageViewType.CreateBookmarkAction },
                { ActionTypes.SendEventToClientAction, PageViewType.SendEventToClientAction },
                { ActionTypes.ExternalServiceAction, PageViewType.ExternalServiceAction },
                { ActionTypes.ExportSnapshotAction, PageViewType.ExportSnapshotAction },
                { ActionTypes.StartAudioOutputAction, PageViewType.StartAudioOutputAction },
                { ActionTypes.StopAudioOutputAction, PageViewType.StopAudioOutputAction },
                { ActionTypes.BolidOrionAction, PageViewType.BolidOrionAction },
                { ActionTypes.ManageAccessControlDoorAction, PageViewType.ManageAccessControlDoorAction },
                { ActionTypes.OpcClientAction, PageViewType.OpcClientAction },
                { ActionTypes.ChannelAction, PageViewType.ChannelAction },
                { ActionTypes.MqttClientAction, PageViewType.MqttClientAction },
                { ActionTypes.ModbusClientAction, PageViewType.ModbusClientAction },
                { ActionTypes.AccessControlAction, PageViewType.AccessControlAction },
                { ActionTypes.ManageAccessControlPartitionAction, PageViewType.ManageAccessControlPartitionAction },
                { ActionTypes.ManageAccessControlZoneAction, PageViewType.ManageAccessControlZoneAction },
                { ActionTypes.ManageAccessControlOutputAction, PageViewType.ManageAccessControlOutputAction }
            };

            // Sorted by display name and built once, so feature flags are read only when the view
            // model is constructed.
            KnownNewActionTypes = GetNewActionTypes()
                .OrderBy(x => Conversion.FormatWith(x, Globals.Formatters.EnumDisplayNameFormatter), Comparers.DefaultStringComparer)
                .ToList();
            
            // Because every mapped page value is distinct and DefaultAction is not among them,
            // exactly one of the pages registered here and below is visible for any ActionType.
            foreach (var pair in _knownPages)
            {
                var type = pair.Value;

                PageViewModelInfos.Register(new PageViewModelInfo(type)
                {
                    IsVisibleDelegate = () => IsPageVisible(type, ActionType),
                    IsEnabledDelegate = () => IsPageVisible(type, ActionType),
                    IsLoadableDelegate = () => IsPageVisible(type, ActionType),
                });
            }

            // Catch-all page, shown only when ActionType has no entry in the map.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DefaultAction)
            {
                IsVisibleDelegate = () => !_knownPages.ContainsKey(ActionType),
                IsEnabledDelegate = () => !_knownPages.ContainsKey(ActionType),
                IsLoadableDelegate = () => !_knownPages.ContainsKey(ActionType),
            });
            
            // The command can run only while the resource is new.
            SelectActionTypeCommand = new HardCommand(ExecuteSelectActionTypeCommand, CanExecuteSelectActionTypeCommand);
            RegisterCommand(SelectActionTypeCommand);
            
            Shown += ActionViewModel_Shown;
        }

        public ActionTypes ActionType
        {
            get { return _actionType; }
            set
            {
                // Must be read before _actionType changes, because the previous page is found from
                // the old type.
                var prevType = GetPageViewType(_actionType);

                // Takes the target from the previous page when that page returns one; otherwise
                // the earlier _target is kept.
                _target = (PageViewModelInfos[prevType].ViewModel as ActionDetailViewModel)?.GetTarget() ?? _target;

                _actionType = value;

                var pageType = GetPageViewType(_actionType);

                // Reloading after the assignment makes the visibility delegates re-evaluate
                // against the new type.
                ReloadPages();

                // The active page follows the type only if the user was on the previous type's
                // page; any other active page is left as it is.
                if (ActiveViewType == prevType)
                {
                    ActiveViewType = pageType;
                }


                // The target is passed on only if the new page accepts targets, the target has a
                // non-zero Id, the type is not UnknownAction, and the session's ActionTypeMap
                // lists the target's resource type for this action. The == true comparison treats
                // a missing session or map as no match.
                if (PageViewModelInfos[pageType].ViewModel is ActionDetailViewModel viewModel
                    && _target != null
                    && _actionType != ActionTypes.UnknownAction
                    && _target.Id != 0
                    && Globals.CurrentSession?.ActionTypeMap?.GetValueOrDefault(_actionType)?.Contains(_target.Type) == true)
                {
                    viewModel.TargetId = _target.Id;
                }
            }
        }

        public IReadOnlyList<ActionTypes> KnownNewActionTypes { get; }

        public ICommand SelectActionTypeCommand { get; }

        /// <summary>
        /// Up to three sources set the type in turn: the action being copied, the resource the
        /// action applies to, and a fallback. A later source overrides an earlier one.
        /// </summary>
        protected override void LoadContext()
        {
            base.LoadContext();

            if (Context == null) return;

            if (Context.CopyFrom is global::CentralServer.Action action)
            {
                // A copied type is used only when it is offered for new actions.
                if (KnownNewActionTypes.Contains(action.ActionType))
                {
                    ActionType = action.ActionType;
                }
            }

            if (Context.ApplyTo != null)
            {
                // Set before ActionType so the setter can pass it to the new page, unless the
                // previous page returns a target of its own.
                _target = Context.ApplyTo;

                // Takes the first offered action type whose map entry accepts the resource's type,
                // in the order the map enumerates.
                ActionType = Globals.CurrentSession.ActionTypeMap
                    .Where(x => x.Value.Contains(Context.ApplyTo.Type))
                    .Select(x => x.Key)
                    .Intersect(KnownNewActionTypes)
                    .FirstOrDefault();
            }

            // Fallback for new resources that still have no type: the first entry in the sorted
            // list.
            if (CsObject.IsNew() && ActionType == ActionTypes.UnknownAction)
            {
                ActionType = KnownNewActionTypes.FirstOrDefault();
            }
        }

        protected override void OnLoaded(global::CentralServer.Action resource)
        {
            base.OnLoaded(resource);

            // Existing resources take their stored type; new ones keep whatever LoadContext chose.
            if (!resource.IsNew())
            {
                ActionType = resource.ActionType;
            }
        }

        private void ActionViewModel_Shown(object sender, System.EventArgs e)
        {
            // Opens the type selector as soon as the view is shown.
            SelectActionTypeCommand.Execute(null);
        }

        private bool CanExecuteSelectActionTypeCommand()
        {
            return CsObject.IsNew();
        }

        private void ExecuteSelectActionTypeCommand()
        {
            // Grid items are built from the offered types and grouped by action category, with a
            // resource caption for other actions; the current type is preselected when it is among
            // them.
            var items = EventActionTreeUtils.GetItemDescriptionGridItems<ActionTypes, ActionCategory>(KnownNewActionTypes, ImageType.None, Properties.Resources.SelectActionType_OtherActions);
            var item = items.FirstOrDefault(x => Equals(x.Id, ActionType));
            var vm = new SingleItemSelectorViewModel<CategorizedItemGridItem>(() => 
                items.OrderBy(x => x.Category).ThenBy(x => x.Text, Comparers.DefaultStringComparer))
            {
                Caption = Properties.Resources.ActionViewModel_Select_action_type,
                Current = item,
                IconBitmap = Images.icon_16_action
            };

            var subView = new CategorizedItemGridView
            {
                ViewModel = vm,
                TableCaption = Properties.Resources.ActionViewModel_Available_action_types,
            };

            var view = new ViewWrapper { View = subView, ViewHeaderControlMode = Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Selectable };

            // The type changes only when the dialog is confirmed with a selection; cancelling
            // keeps the current type.
            if (DialogUtils.ShowDialogView(view) && vm.Current != null)
            {
                ActionType = (ActionTypes)vm.Current.Id;
            }
        }

        /// <summary>
        /// The order here does not matter because the list is sorted by display name; feature-gated
        /// types are yielded only when their feature is enabled, and UnknownAction is never
        /// yielded.
        /// </summary>
        private IEnumerable<ActionTypes> GetNewActionTypes()
        {

            yield return ActionTypes.WriteToApplicationLogAction;
            yield return ActionTypes.WriteToAuditLogAction;
            yield return ActionTypes.ActivateRecordingProfileAction;

            yield return ActionTypes.ActivateSubstreamRecordingProfileAction;

            yield return ActionTypes.SendMailAction;
            yield return ActionTypes.SendMailAndSnapshotAction;
            yield return ActionTypes.SendSmsAction;
            yield return ActionTypes.RunProgramAction;
            yield return ActionTypes.ActivatePtzPresetAction;
            yield return ActionTypes.ActivatePtzTourAction;
            yield return ActionTypes.ControlDigitalOutputAction;
            if (Globals.Features.Contains(Feature.Maps))
            {
                yield return ActionTypes.PopupObjectAction;
            }
            yield return ActionTypes.HighlightOnMapAction;
            yield return ActionTypes.SendHttpRequestAction;
            yield return ActionTypes.SnmpTrapAction;
            yield return ActionTypes.CreateBookmarkAction;
            yield return ActionTypes.SendEventToClientAction;
            if (Globals.Features.Contains(Feature.Vcp))
            {
                yield return ActionTypes.ExternalServiceAction;
            }
            yield return ActionTypes.ExportSnapshotAction;
            yield return ActionTypes.StartAudioOutputAction;
            yield return ActionTypes.StopAudioOutputAction;

            if (Globals.Features.Contains(Feature.BolidOrionIntegration))
            {
                yield return ActionTypes.BolidOrionAction;
            }
            if (Globals.Features.Contains(Feature.AccessControl))
            {
                yield return ActionTypes.ManageAccessControlDoorAction;
            }
            if (Globals.Features.Contains(Feature.AccessControl))
            {
                yield return ActionTypes.AccessControlAction;
            }
            if (Globals.Features.Contains(Feature.AccessControl))
            {
                yield return ActionTypes.ManageAccessControlPartitionAction;
            }
            if (Globals.Features.Contains(Feature.AccessControl))
            {
                yield return ActionTypes.ManageAccessControlZoneAction;
            }
            if (Globals.Features.Contains(Feature.AccessControl))
            {
                yield return ActionTypes.ManageAccessControlOutputAction;
            }
            if (Globals.Features.Contains(Feature.OpcIntegration))
            {
                yield return ActionTypes.OpcClientAction;
            }
            yield return ActionTypes.ChannelAction;
            yield return ActionTypes.MqttClientAction;
            yield return ActionTypes.ModbusClientAction;
        }

        private PageViewType GetPageViewType(ActionTypes actionType)
        {
            // Unmapped types resolve to the DefaultAction page.
            return _knownPages.TryGetValue(actionType, out var pageViewType) ? pageViewType : PageViewType.DefaultAction;
        }

        private bool IsPageVisible(PageViewType pageViewType, ActionTypes type)
        {
            // Works out to whether type is mapped to exactly this page, e.g. (SendSmsAction page,
            // SendSmsAction) gives true and (SendMailAction page, SendSmsAction) gives false;
            // unmapped types always give false.
            return _knownPages.ContainsKey(type)
                && _knownPages.Where(x => x.Value == pageViewType).Select(x => x.Key).Contains(type);
        }

        /// <summary>
        /// Assigned only in the constructor and then read by the page delegates and lookups.
        /// </summary>
        private readonly IDictionary<ActionTypes, PageViewType> _knownPages;
    }
}
