/*
 * Holds a PTZ preset action's preset id, preset title and priority in one PTZPresetData, which
 * Load decodes from the action resource and Save encodes back into it. When the target changes or
 * a resource is loaded, the target's channel is read and its preset list is fetched from the
 * channel's server on a background task. The result is applied on the UI thread, which raises
 * DataReceived and refreshes state. Loads are chained one after another, and only the newest one's
 * result is applied; IsPtzEditable stays false while it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class ActivatePtzPresetActionDetailViewModel : ActionDetailViewModel
    {
        #region Fields (6) 

        /// <summary>
        /// Changed only on the UI thread, and the instance is never replaced, so bound lookups see
        /// new contents after DataReceived.
        /// </summary>
        private readonly List<ILookupEntry<string>> _ptzPresets = new List<ILookupEntry<string>>();
        private DeviceChannel _channel;
        private PTZPresetData _data = new PTZPresetData();
        /// <summary>
        /// Written by GetObjectData on a background thread and read by NotifyUiTask once that task
        /// has finished; null means there was no server or the request failed.
        /// </summary>
        private List<PTZPresetDef> _ptzPresetDefs;
        /// <summary>
        /// The newest pending load, or null when idle; IsPtzEditable and
        /// CanExecuteLoadServerDataCommand use it as a busy flag.
        /// </summary>
        private Task _task;

        private readonly BindingList<ILookupEntry> _ptzPriorities = new BindingList<ILookupEntry>();

        #endregion Fields 

        #region Constructors (1) 

        public ActivatePtzPresetActionDetailViewModel()
            : base(ActionTypes.ActivatePtzPresetAction, UseOption.Optional)
        {
            var command = new HardCommand(ExecuteLoadServerDataCommand, CanExecuteLoadServerDataCommand);
            LoadServerDataCommand = command;
            RegisterCommand(command);
            RegisterProperty<ActivatePtzPresetActionDetailViewModel, bool>(x => IsPtzEditable);
            RegisterProperty<ActivatePtzPresetActionDetailViewModel, bool>(x => HasServer);
            RegisterProperty<ActivatePtzPresetActionDetailViewModel, string>(x => PtzPresetTitle);

            // Fixed priority choices 0 through 10 inclusive, eleven entries, each with the number
            // as both key and text.
            for (int i = 0; i <= 10; i++)
            {
                _ptzPriorities.Add(new LookupEntry<int>(i, i.ToString()));
            }
        }

        #endregion Constructors 

        #region Properties (8) 

        public IEnumerable<ILookupEntry<string>> PtzPresets { get { return _ptzPresets; } }

        public Garvanex.Infrastructure.Bindings.Commands.ICommand LoadServerDataCommand { get; private set; }

        public string PtzPresetTitle
        {
            get { return _data.Title; }
        }

        public int PtzPriority { get { return _data.Priority; } set { SetProperty2(() => _data.Priority, x => _data.Priority = x, value, "PtzPriority"); } }

        public string PtzPresetId
        {
            get { return _data.Preset; }
            set
            {
                SetProperty(()=>_data.Preset, x=>_data.Preset = x, value, "PtzPresetId");
                // The title is copied from the matching preset so it survives while the list is
                // unloaded; a non-empty id must be in _ptzPresets, since First throws otherwise.
                // An id "3" with entry ("3", "Gate") stores Title "Gate", and an empty id clears
                // it.
                _data.Title = _data.Preset != string.Empty ? _ptzPresets.First(x => x.Key == _data.Preset).Text : string.Empty;
                UpdateState();
            }
        }

        public BindingList<ILookupEntry> PtzPriorities { get { return _ptzPriorities; } }

        public Boolean IsPtzEditable
        {
            get { return _task == null && _ptzPresets.Count > 0; }
        }

        public Boolean HasServer
        {
            get { return _channel != null && _channel.ServerId != 0; }
        }

        #endregion Properties 

        #region Methods (10) 

        // Protected Methods (3) 

        protected override void OnTargetChanged()
        {
            // The old preset does not belong to the new target, so it is cleared before the new
            // channel's list is requested.
            PtzPresetId = string.Empty;
            LoadChannel();
        }


        private void LoadChannel()
        {
            _channel = Globals.CurrentSession.DataManager.LoadObjectEx<DeviceChannel>(TargetId);
            // Old presets are dropped at once, so IsPtzEditable turns false until the new list
            // arrives.
            _ptzPresets.Clear();
            if (_task != null)
            {
                // A load for the previous channel is still running; a load for this channel
                // follows it and replaces its results.
                ExecuteLoadServerDataCommand();
                return;
            }
            // Does nothing when the channel has no server, which CanExecute checks.
            LoadServerDataCommand.Execute(null);
        }

        private Boolean CanExecuteLoadServerDataCommand()
        {
            return _channel != null && _channel.ServerId != 0 && _task == null;
        }

        private void ExecuteLoadServerDataCommand()
        {
            var previous = _task;
            // Chaining on the previous task makes loads run in order, so the newest GetObjectData
            // writes _ptzPresetDefs last. Each chained task is wrapped by HandleAndShowException.
            _task = TaskHelpers.HandleAndShowException(previous == null ? Task.Factory.StartNew(GetObjectData) : previous.ContinueWith(_ => GetObjectData()));
            // NotifyUiTask runs on the synchronization context captured here, so this method must
            // be called from the UI thread.
            _task.ContinueWith(NotifyUiTask, TaskScheduler.FromCurrentSynchronizationContext());
            UpdateState();
        }

        private void GetObjectData()
        {
            // Resetting first means a missing server or a failed call yields an empty list rather
            // than the previous channel's presets.
            _ptzPresetDefs = null;
            // A local copy keeps the channel fixed for this call even if _channel is replaced
            // meanwhile.
            var channel = _channel;
            if (channel != null && channel.ServerId != 0)
            {
                ServerHelpers.TryExecute(channel.ServerId, x => x.GetPTZPresets(channel), out _ptzPresetDefs, out _);
            }
        }
        private void NotifyUiTask(Task parent)
        {
            // The continuation of a superseded task returns here, so only the newest load clears
            // _task and applies its results.
            if (_task != parent)
            {
                return;
            }
            _task = null;
            _ptzPresets.Clear();
            if(_ptzPresetDefs != null)
            {
                _ptzPresets.AddRange(_ptzPresetDefs.Select(x => new LookupEntry<string>(x.Id, x.Title)));
            }
            OnDataReceived();
            UpdateState();
        }

        public event EventHandler DataReceived;

        protected virtual void OnDataReceived()
        {
            var eventHandler = DataReceived;
            if (eventHandler != null)
            {
                eventHandler(this, EventArgs.Empty);
            }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action) resource;
            // An existing action of another type is left untouched; a new resource is always
            // loaded, with empty data if its type differs.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }
            base.Load(resource, response);
            _data = action.ActionType == MyActionType ? ParameterHelper.DecodeAsPTZPresetData(action) : new PTZPresetData();
            // TargetId 0 means no target is chosen, so no channel or presets are loaded.
            if (TargetId != 0)
            {
                LoadChannel();
            }
            // Tracking starts after _data is assigned, and ResetChanges makes the loaded values
            // the baseline, so a freshly loaded action does not count as changed.
            TrackChanges(() => _data.Preset);
            TrackChanges(() => _data.Title);
            TrackChanges(() => _data.Priority);
            ResetChanges();
            Update();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            var action = (CentralServer.Action) resource;
            base.Save(resource, request);
            // Runs after base.Save, so the preset data is written into the action after the base
            // fields.
            ParameterHelper.Encode(_data, action);
        }

        protected override string GenerateTitle()
        {
            // With no target, device is null, which String.Format renders as empty text.
            string device = GetTarget()?.Title;
            string type = Garvanex.Data.Localization.Utils.GetDisplayName(MyActionType);
            string ptzPreset = PtzPresetTitle;
            return String.Format(Properties.Resources.ActivatePtzPresetActionDetailViewModel_GenerateTitle_Format, device, type, ptzPreset);
        }

        #endregion Methods 
    }
}
