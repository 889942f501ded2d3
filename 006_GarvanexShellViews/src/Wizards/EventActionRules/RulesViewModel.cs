/*
 * Acts as the view model for a grid of event-action rules, letting the user set a condition,
 * schedule, delay timer or first action parameter on every selected row at once, or reset those
 * fields. Each selection change recomputes one shared parameter type and stores it in
 * Param1CommandProperty, whose Updating handler turns it into display text and a 16-pixel image.
 * Each Execute method seeds a Utils dialog with the value the selected rules already share and
 * writes the result to all of them only when the dialog returns true. It then calls
 * ParentViewModel.Query where it does so, and Refresh.
 */
using System;
using Garvanex.Shell.Views.Common;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Data;
using CentralServer;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using System.Linq;
using System.Collections.Generic;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    /// <summary>
    /// Правила
    /// </summary>
    public class RulesViewModel : ItemSourceViewModel<RuleGridItem>
    {
        public RulesViewModel()
        {
            // Every can-execute predicate reads GetSelectedItems, so whether a command is enabled
            // depends only on the current grid selection.
            SetConditionCommand = RegisterCommand(ExecuteSetConditionCommand, CanExecuteSetConditionCommand);
            SetScheduleCommand = RegisterCommand(ExecuteSetScheduleCommand, CanExecuteSetScheduleCommand);
            SetDelayTimerCommand = RegisterCommand(ExecuteSetTimerCommand, CanExecuteSetTimerCommand);
            ResetCommand = RegisterCommand(ExecuteResetCommand, CanExecuteResetCommand);
            Param1Command = RegisterCommand(ExecuteParam1Command, CanExecuteParam1Command);

            Param1CommandProperty = new ImageTextProperty();
            // The handler is attached before Reset, so any Updating raised by Reset already fills
            // text and image for the initial None value.
            Param1CommandProperty.Updating += Param1CommandProperty_Updating;
            Param1CommandProperty.Reset(ParamType.None);

            // Keeps the Param1 text and image matched to the selection type computed by
            // GetParamType.
            SelectedItemsChanged += RulesViewModel_SelectedItemsChanged;
        }

        #region Properties
                /// <summary>
        /// Команд для свойства Param1 (канал, АС объект, и т.д.).
        /// </summary>
        public ICommand Param1Command
        {
            get;
            private set;
        }

        /// <summary>
        /// Свойство для поля Param1.
        /// </summary>
        public ImageTextProperty Param1CommandProperty
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// Provides ServerId and Query; it must be set before the condition, schedule or Param1
        /// commands run, since they dereference it.
        /// </summary>
        public EventsActionRulesConfiguratorViewModel ParentViewModel { get; set; }

        /// <summary>
        /// Команда сброса.
        /// </summary>
        public ICommand ResetCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Команда установки условия.
        /// </summary>
        public ICommand SetConditionCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Команда установки задержки таймера.
        /// </summary>
        public ICommand SetDelayTimerCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Команда установки расписания.
        /// </summary>
        public ICommand SetScheduleCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Можно ли выполнить команду установки параметра действия 1.
        /// </summary>
        public bool CanExecuteParam1Command()
        {
            // Enabled only when GetParamType finds one common type, so an empty, mixed or
            // mixed-target selection disables Param1.
            var selection = GetSelectedItems();
            return GetParamType(selection) != ParamType.None;
        }

        /// <summary>
        /// Можно ли выполнить команду сброса параметров.
        /// </summary>
        public bool CanExecuteResetCommand()
        {
            return GetSelectedItems().Any();
        }

        /// <summary>
        /// Можно ли выполнить команду установки условия.
        /// </summary>
        public bool CanExecuteSetConditionCommand()
        {
            return GetSelectedItems().Any();
        }

        /// <summary>
        /// Можно ли выполнить команду установки расписания.
        /// </summary>
        public bool CanExecuteSetScheduleCommand()
        {
            return GetSelectedItems().Any();
        }

        /// <summary>
        /// Можно ли выполнить команду установки задержки таймера.
        /// </summary>
        public bool CanExecuteSetTimerCommand()
        {
            return GetSelectedItems().Any();
        }

        /// <summary>
        /// Выполнение команды установки параметра действия 1.
        /// </summary>
        public void ExecuteParam1Command()
        {
            var selection = GetSelectedItems();
            var paramType = GetParamType(selection);
            bool update = false;
            // Any type without a case, None included, leaves update false, so nothing is
            // re-queried. Snapshot channels pass the server id and allow None, bookmark and
            // client-event channels pass a null server id, and the camera case passes the server
            // id without allowing None.
            switch (paramType)
            {
                case ParamType.ChannelForSnapshot:
                    update = UpdateChannel(selection, ParentViewModel.ServerId, true);
                    break;
                case ParamType.ChannelForCreateBookmark:
                case ParamType.ChannelForSendEventToClient:
                    update = UpdateChannel(selection, null, true);
                    break;
                case ParamType.ChannelForBolidOrionCamera:
                    update = UpdateChannel(selection, ParentViewModel.ServerId, false);
                    break;
                case ParamType.AccessControlDoor:
                    update = UpdateDoor(selection);
                    break;
                case ParamType.AccessControlSecurityPartition:
                    update = UpdateSecurityPartition(selection);
                    break;
                case ParamType.AccessControlSecurityZone:
                    update = UpdateSecurityZone(selection);
                    break;
                case ParamType.AccessControlSecurityOutput:
                    update = UpdateSecurityOutput(selection);
                    break;
                case ParamType.Channel:
                    update = UpdateChannel(selection, null, true);
                    break;
            }
            // Query and Refresh run only after a dialog was confirmed and values were written.
            if (!update)
                return;
            ParentViewModel.Query();
            Refresh();
        }

        /// <summary>
        /// Выполнение команды сброса параметров.
        /// </summary>
        public void ExecuteResetCommand()
        {
            // The selection is copied into a list before the rules are changed, so the loop walks
            // a fixed set.
            foreach (var rule in GetSelectedItems().ToList())
            {
                rule.Rule.ConditionId = 0;
                rule.Rule.ScheduleId = 0;
                rule.Rule.PauseTime = 0;
                // Unlike RemoveAndClear, the action parameter gets the rule's default from the
                // session cache rather than 0. Only Refresh follows here, with no Query.
                rule.Rule.ActionParameterId = rule.Rule.GetDefaultActionParameterId(Globals.CurrentSession.DataReader.Cache);
            }

            Refresh();
        }

        /// <summary>
        /// Выполнение команды установки условия.
        /// </summary>
        public void ExecuteSetConditionCommand()
        {
            IResource item = null;

            var selection = GetSelectedItems().ToList();
            // Only non-zero condition ids count, so the dialog opens preselected only when every
            // rule that has a condition shares it. For example, {5, 0, 5} gives [5] and preselects
            // 5, while {5, 7} gives two ids and nothing is preselected.
            var ids = selection.Where(x => x.Rule.ConditionId != 0).ToList().Select(x => x.Rule.ConditionId).Distinct().ToList();
            if (ids.Count == 1)
                item = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ids[0]);

            // The dialog may replace item through ref. On true, item.Id goes to every selected
            // rule, including rules whose condition was 0.
            if (!Utils.SelectEventCondition(ref item, ParentViewModel.ServerId))
                return;
            foreach (var i in selection)
            {
                i.Rule.ConditionId = item.Id;
            }

            ParentViewModel.Query();
            Refresh();
        }

        /// <summary>
        /// Выполнение команды установки расписания.
        /// </summary>
        public void ExecuteSetScheduleCommand()
        {
            var scheduleId = 0;
            var selection = GetSelectedItems().ToList();
            // Same seeding as for conditions. scheduleId stays 0 when no rule has a schedule or
            // the schedules differ.
            var ids = selection.Where(x => x.Rule.ScheduleId != 0).ToList().Select(x => x.Rule.ScheduleId).Distinct().ToList();
            if (ids.Count == 1)
                scheduleId = ids[0];

            if (!Utils.SelectEventSchedule(ref scheduleId))
                return;
            foreach (var i in selection)
            {
                i.Rule.ScheduleId = scheduleId;
            }

            ParentViewModel.Query();
            Refresh();
        }

        /// <summary>
        /// Выполнение команды установки задержки таймера.
        /// </summary>
        public void ExecuteSetTimerCommand()
        {
            var selection = GetSelectedItems().ToList();
            // Only rules with a non-zero PauseTime take part in seeding both the delay and the
            // mode.
            var selectedItemsWithDelayTimer = selection.Where(x => x.Rule.PauseTime != 0).ToList();
            var delayIds = selectedItemsWithDelayTimer.Select(x => x.Rule.PauseTime).Distinct().ToList();
            var pauseModeIds = selectedItemsWithDelayTimer.Select(x => x.Rule.PauseMode).Distinct().ToList();
            var delayTime = TimeSpan.Zero;
            if (delayIds.Count == 1)
                delayTime = TimeSpan.FromMilliseconds(delayIds[0]);
            // When no rule has a delay, or the modes differ, the dialog starts at Resettable.
            var pauseMode = EventActionRulePauseMode.Resettable;
            if (pauseModeIds.Count == 1)
                pauseMode = pauseModeIds[0];

            if (!Utils.SetDelayTimer(ref delayTime, ref pauseMode))
                return;
            // The int cast drops fractional milliseconds; for example, 2000.4 ms is stored as
            // 2000.
            var timer = (int) delayTime.TotalMilliseconds;
            foreach (var rule in selection)
            {
                rule.Rule.PauseTime = timer;
                rule.Rule.PauseMode = pauseMode;
            }

            // Only Refresh runs after the timer changes, without ParentViewModel.Query.
            Refresh();
        }
                /// <summary>
        /// Удаление и очистка
        /// </summary>
        /// <param name="itemsToRemove">объекты на удаление</param>
        /// <param name="itemsToClear">объекты на очистку</param>
        public void RemoveAndClear(IList<RuleGridItem> itemsToRemove, IList<RuleGridItem> itemsToClear)
        {
            // Removal and clearing run inside one suspension of list-changed events, which ends
            // when the using block disposes, before Refresh.
            using (Items.SuspendListChangedEvents(true))
            {
                RemoveItems(itemsToRemove);
                foreach (var rule in itemsToClear)
                {
                    // Cleared rows stay in the list but lose action, target, condition, schedule,
                    // pause time and both parameter fields. PauseMode is not touched, and
                    // ActionParameterId becomes 0 rather than the default that reset uses.
                    rule.Rule.ActionId = 0;
                    rule.Rule.TargetId = 0;
                    rule.Rule.ConditionId = 0; //условие
                    rule.Rule.ScheduleId = 0; //расписание
                    rule.Rule.PauseTime = 0; //задержка таймера
                    rule.Rule.ActionParameterId = 0;
                    rule.Rule.ActionParameter = 0;
                }
            }
            Refresh();
        }

        /// <summary>
        /// Типы параметров для выделенных правил.
        /// </summary>
        private ParamType GetParamType(IList<RuleGridItem> selection)
        {
            // An empty selection yields None, which disables Param1.
            if (!selection.Any())
                return ParamType.None;

            var result = selection.First().ParamType;
            // Any row whose type differs from the first gives None, so the type is set only when
            // all rows share it.
            if (selection.Any(x => x.ParamType != result))
                return ParamType.None;

            // Access-control types also need one common TargetId, because the Update methods pass
            // the first rule's target to their dialog for the whole selection. For example, two
            // door rules with targets 3 and 4 give None.
            switch (result)
            {
                case ParamType.AccessControlDoor:
                case ParamType.AccessControlSecurityPartition:
                case ParamType.AccessControlSecurityZone:
                case ParamType.AccessControlSecurityOutput:
                    var accessControl = selection.First().Rule.TargetId;
                    if (selection.Any(x => x.Rule.TargetId != accessControl))
                        result = ParamType.None;
                    break;
            }

            return result;
        }

        #region Обработчики событий

        /// <summary>
        /// Обновление свойства для поля Param1.
        /// </summary>
        private void Param1CommandProperty_Updating(object sender, EventArgs e)
        {
            // Value holds a ParamType. The image comes from the first ImageTypeAttribute on that
            // enum member, so each value shown needs that attribute, or First throws.
            var value = (ParamType) Param1CommandProperty.Value;
            Param1CommandProperty.Text = value.GetEnumDisplayName();
            Param1CommandProperty.Image = value.GetEnumAttributes<ImageTypeAttribute>().First().ImageType.GetImage16();
        }

        private void RulesViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            // Assigning Value here is the only path, besides Reset, by which the Param1 display
            // follows the selection.
            var paramType = GetParamType(GetSelectedItems());
            Param1CommandProperty.Value = paramType;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Выбор камеры.
        /// </summary>
        /// <param name="selection">Список выбранных событий-правил.</param>
        /// <param name="serverId">ID Сервера.</param>
        /// <param name="allowNone">Разрешить выбор значения "Нет".</param>
        /// <returns>true если окно было закрыто по кнопке "ОК".</returns>
        private bool UpdateChannel(IList<RuleGridItem> selection, int? serverId, bool allowNone)
        {
            IResource item = null;
            // The dialog is seeded with the common non-zero ActionParameterId, looked up in the
            // cache. It stays null when ids differ, none are set, or the cache has no entry.
            var ids = selection.Where(x => x.Rule.ActionParameterId != 0).Select(x => x.Rule.ActionParameterId).Distinct().ToList();
            if (ids.Count == 1)
                item = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ids[0]);

            // serverId and allowNone are passed straight to the dialog, which may replace item
            // through ref.
            if (!Utils.SelectChannel(ref item, serverId, allowNone))
                return false;

            foreach (var i in selection)
            {
                // The chosen item's Id is applied to every selected rule, whatever its earlier
                // parameter.
                i.Rule.ActionParameterId = item.Id;
            }

            return true;
        }

        /// <summary>
        /// Выбор конфигурации двери.
        /// </summary>
        private bool UpdateDoor(IList<RuleGridItem> selection)
        {
            // The selection is non-empty and all rows share one TargetId, as GetParamType
            // guarantees for this type, so the first rule's target stands for all of them.
            var first = selection.First();
            IResource item = null;
            var ids = selection.Where(x => x.Rule.ActionParameterId != 0).Select(x => x.Rule.ActionParameterId).Distinct().ToList();
            if (ids.Count == 1)
                item = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ids[0]);

            // Only the Id of the cached item is used. When the shared id is missing from the
            // cache, the dialog opens with 0 instead of that id.
            var doorConfigId = item == null ? 0 : item.Id;

            // The door dialog is scoped to the shared access-control target and returns the chosen
            // id through ref.
            if (!Utils.SelectDoorConfig(ref doorConfigId, first.Rule.TargetId))
                return false;

            foreach (var i in selection)
            {
                i.Rule.ActionParameterId = doorConfigId;
            }

            return true;
        }

        /// <summary>
        /// Выбор раздела охраны.
        /// </summary>
        private bool UpdateSecurityPartition(IList<RuleGridItem> selection)
        {
            // Uses the same pattern as UpdateDoor: it seeds from a common cached parameter id,
            // scopes the dialog to the shared TargetId, and writes the result to all rows on
            // confirm.
            var first = selection.First();
            IResource item = null;
            var ids = selection.Where(x => x.Rule.ActionParameterId != 0).Select(x => x.Rule.ActionParameterId).Distinct().ToList();
            if (ids.Count == 1)
                item = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ids[0]);

            var securityPartitionId = item == null ? 0 : item.Id;
            if (!Utils.SelectSecurityPartition(ref securityPartitionId, first.Rule.TargetId))
                return false;

            foreach (var i in selection)
            {
                i.Rule.ActionParameterId = securityPartitionId;
            }

            return true;
        }

        /// <summary>
        /// Выбор зоны охраны.
        /// </summary>
        private bool UpdateSecurityZone(IList<RuleGridItem> selection)
        {
            // Follows the UpdateDoor pattern for security zones, with 0 passed when no single
            // cached parameter is shared.
            var first = selection.First();
            IResource item = null;
            var ids = selection.Where(x => x.Rule.ActionParameterId != 0).Select(x => x.Rule.ActionParameterId).Distinct().ToList();
            if (ids.Count == 1)
                item = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ids[0]);

            var securityZoneId = item == null ? 0 : item.Id;
            if (!Utils.SelectSecurityZone(ref securityZoneId, first.Rule.TargetId))
                return false;

            foreach (var i in selection)
            {
                i.Rule.ActionParameterId = securityZoneId;
            }

            return true;
        }

        /// <summary>
        /// Выбор выхода охраны.
        /// </summary>
        private bool UpdateSecurityOutput(IList<RuleGridItem> selection)
        {
            // Follows the UpdateDoor pattern for security outputs. It returns false on cancel,
            // which leaves every selected rule unchanged.
            var first = selection.First();
            IResource item = null;
            var ids = selection.Where(x => x.Rule.ActionParameterId != 0).Select(x => x.Rule.ActionParameterId).Distinct().ToList();
            if (ids.Count == 1)
                item = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ids[0]);

            var securityOutputId = item == null ? 0 : item.Id;
            if (!Utils.SelectSecurityOutput(ref securityOutputId, first.Rule.TargetId))
                return false;

            foreach (var i in selection)
            {
                i.Rule.ActionParameterId = securityOutputId;
            }

            return true;
        }

        #endregion
    }
}
