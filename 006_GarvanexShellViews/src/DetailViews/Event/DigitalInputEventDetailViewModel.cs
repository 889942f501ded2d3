/*
 * Holds the digital input and mode chosen for a digital-input event. Load decodes the stored
 * DigitalInputData into the backing fields. LoadObject fills Inputs with the source's digital
 * input definitions, and UpdateModes fills Modes from the selected input's modes. Each id is
 * stored with a cached title, so a saved value still shows when it is not in the current lists.
 * Save encodes these four fields back into the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using CentralServer;
using Garvanex.Data.Formatters;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class DigitalInputEventDetailViewModel : EventDetailViewModel
    {
        private readonly BindingList<DigitalInputDef> _inputs;
        private readonly BindingList<DigitalInputMode> _modes;
        private string _id;
        private string _modeId;
        private string _modeTitle;
        private string _title;

        public DigitalInputEventDetailViewModel()
            : base(EventTypes.DigitalInput, UseOption.Required)
        {
            // Initialize Collections
            _inputs = new BindingList<DigitalInputDef>();
            _modes = new BindingList<DigitalInputMode>();

            // Configure Validation
            AddValidationRule(()  => InputId, () => this, x => string.IsNullOrEmpty(InputId) || Inputs.Any(i => string.Equals(i.Id, InputId)), x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
            AddValidationRule(() => ModeId, () => this, x => string.IsNullOrEmpty(ModeId) || Modes.Any(i => string.Equals(i.Id, ModeId)), x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string InputId
        {
            get => _id;
            set
            {
                // SetField returns false when the value is unchanged, and nothing is recomputed.
                if(!PropertyChangedNotifier.SetField(ref _id, value))
                    return;

                // For a non-empty id, First throws InvalidOperationException when no entry in
                // _inputs matches, so the id must come from Inputs.
                _title = _id != string.Empty
                    ? _inputs.First(x => x.Id == _id).Title
                    : string.Empty;

                Update();
                UpdateModes();

                // The current mode is kept if the new input still offers it, otherwise the first
                // mode is chosen, otherwise the mode becomes empty. For example, with modes [A,
                // B], mode B stays B, while mode C becomes A.
                var newMode = _modes.FirstOrDefault(x => x.Id == ModeId) ?? _modes.FirstOrDefault();
                ModeId = newMode is not null ? newMode.Id : string.Empty;
            }
        }

        public BindingList<DigitalInputDef> Inputs => _inputs;

        [TrackChanges]
        public string InputTitle => _title;

        [TrackChanges]
        public string ModeId
        {
            get => _modeId;
            set
            {
                if(!PropertyChangedNotifier.SetField(ref _modeId, value))
                    return;

                _modeTitle = _modeId != string.Empty
                    ? _modes.First(x => x.Id == _modeId).Title
                    : string.Empty;

                UpdateState();
            }
        }

        public BindingList<DigitalInputMode> Modes => _modes;

        [TrackChanges]
        public string ModeTitle => _modeTitle;

        public override void Load(CentralServer.ICSObject resource, ObjectResult response)
        {
            // Load Base Event
            var e = (CentralServer.Event)resource;
            // An existing event of another type is left untouched. A new resource is still loaded
            // and gets a default DigitalInputData.
            if(!resource.IsNew() && e.EventType != MyEventType)
                return;

            base.Load(resource, response);

            var p = e.EventType == MyEventType
                ? ParameterHelper.DecodeAsDigitalInputData(e)
                : new DigitalInputData();

            // The fields are written directly rather than through the setters. The setters would
            // look ids up in lists that are not loaded yet, and they would pick a new mode.
            _id = p.Id;
            _title = p.Title;

            // Load state
            _modeId = p.ModeId;
            _modeTitle = p.ModeTitle;

            // A SourceId of 0 means no source, so no input definitions are fetched.
            if(SourceId != 0) LoadObject();

            // Changes are reset after loading, so the loaded values do not count as user edits.
            ResetChanges();
            UpdateState();
        }

        public override void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var e = (CentralServer.Event)resource;
            // Titles are saved next to ids so that the view's not-in-list display can show them
            // later.
            ParameterHelper.Encode(new DigitalInputData
            {
                Id = _id,
                ModeId = _modeId,
                Title = _title,
                ModeTitle = _modeTitle
            }, e);
        }

        protected override string GenerateTitle()
        {
            // When there is no source, its title is null, and string.Format writes null as empty.
            var source = GetSource()?.Title;
            var eventType = MyEventType.GetDisplayName();
            var input = InputTitle ?? string.Empty;
            return string.Format(Properties.Resources.DigitalInputEventDetailViewModel_GenerateTitle_Format, source, eventType, input);
        }

        protected override void OnSourceChanged()
        {
            // Clearing the input first also empties Modes and ModeId through the InputId setter,
            // before the new source's inputs are loaded.
            InputId = string.Empty;
            LoadObject();
        }

        private void LoadObject()
        {
            _inputs.Reset(GetDigitalInputDefs());
            UpdateModes();
            UpdateState();
        }

        private void UpdateModes()
        {
            // List-changed events are held back while the list is cleared and refilled. The early
            // return still leaves the using block, which disposes the suspension.
            using(_modes.SuspendListChangedEvents())
            {
                _modes.Clear();
                var input = _inputs.FirstOrDefault(x => x.Id == InputId);
                if(input is null) return;
                _modes.AddRange(input.Modes);
            }
        }

        /// <summary>
        /// Returns an empty list when there is no source or its device channel is not found by
        /// SourceId. Entries with an empty Id are dropped, because an empty id means "no input".
        /// </summary>
        private List<DigitalInputDef> GetDigitalInputDefs()
        {
            if(GetSource() is null)
                return new List<DigitalInputDef>();

            var r = new ObjectRequestEx { Resources = { GetSource() } };
            var d = Globals.CurrentSession.DataManager.GetObjects(r)
                .GetCsObjects<DeviceChannel>()
                .FirstOrDefault(x => x.Id == SourceId);

            if(d is null)
                return new List<DigitalInputDef>();

            return AdminSession.GetDigitalInputs(d.GetDigitalInputs())
                .Where(x => !string.IsNullOrEmpty(x.Id))
                .ToList();
        }
    }
}
